/*
 * Code-behind for a page whose whole layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TodoApp.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class WelcomePage : ContentPage
	{
		public WelcomePage()
		{
			// Builds the XAML-declared controls for this page.
			InitializeComponent();
		}
	}
}
