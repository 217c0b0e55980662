/*
 * Code-behind for a page whose list view turns a finished swipe into an item action through the
 * bound page model's commands: a swipe of 70 or more to the positive side completes the item, and
 * one of -70 or less deletes it.
 */
using TodoApp.Converters;
using TodoApp.Models;
using TodoApp.PageModels;
using Telerik.XamarinForms.DataControls.ListView;
using Telerik.XamarinForms.DataControls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TodoApp.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CategoryDetailsPage : ContentPage
	{
		public CategoryDetailsPage ()
		{
			InitializeComponent ();
		}

		void OnItemSwipeCompleted(object sender, ItemSwipeCompletedEventArgs e)
		{
			RadListView listview = sender as RadListView;
			TodoItem item = e.Item as TodoItem;
			CategoryDetailsPageModel pageModel = listview.BindingContext as CategoryDetailsPageModel;
			// Ends the swipe before either command runs, so the row is closed whatever the offset.
			listview.EndItemSwipe(animate: false);

			// An offset between the two thresholds, such as 40, only closes the swipe and runs no
			// command.
			if (e.Offset >= 70)
			{
				pageModel.CompleteItemCommand?.Execute(item);
			}
			else if (e.Offset <= -70)
			{
				pageModel.DeleteItemCommand?.Execute(item);
			}
		}
	}
}
