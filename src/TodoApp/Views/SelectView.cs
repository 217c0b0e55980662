/*
 * Shows a SelectModel bound as the BindingContext. Two empty subclasses give the alert and
 * recurrence popups distinct view types.
 */
using TodoApp.PageModels;
using Telerik.XamarinForms.DataControls;
using Xamarin.Forms;

namespace TodoApp.Views
{
    public class AlertSelectView : SelectView { }

    public class RecurrenceSelectView : SelectView { }

    // Shows a SelectModel: its title over its choices, the current one selected.
    public class SelectView : ContentView
    {
        public SelectView()
        {
            var title = new Label { FontAttributes = FontAttributes.Bold, Margin = 13 };
            // The paths resolve against the BindingContext, which must be a SelectModel.
            title.SetBinding(Label.TextProperty, nameof(SelectModel.Title));
            var choices = new RadListView();
            choices.SetBinding(ListView.ItemsSourceProperty, nameof(SelectModel.Choices));
            // Two-way, so picking a row sets Selected, which runs the model's choose callback.
            choices.SetBinding(ListView.SelectedItemProperty, new Binding(nameof(SelectModel.Selected), BindingMode.TwoWay));
            Content = new StackLayout { BackgroundColor = Color.White, Children = { title, choices } };
        }
    }
}
