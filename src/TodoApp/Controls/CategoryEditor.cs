/*
 * A reusable view for editing a bound Category. The name Entry binds through this control's own
 * Item, so typing changes Item.Name. A row of round buttons sets Item.Color to one of the fixed
 * colours. The OK button runs whatever ICommand the host binds to Command.
 */
using System.Windows.Input;
using TodoApp.Models;
using Xamarin.Forms;

namespace TodoApp.Controls
{
    // Edits Item: its name, one of Category.Colors, and a button that runs Command.
    public class CategoryEditor : ContentView
    {
        public static readonly BindableProperty ItemProperty = BindableProperty.Create(nameof(Item), typeof(Category), typeof(CategoryEditor));
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(CategoryEditor));

        public CategoryEditor()
        {
            var name = new Entry { Placeholder = "Category Name" };
            // The binding's source is the control itself, not its BindingContext, so it follows
            // whatever Category is set on Item.
            name.SetBinding(Entry.TextProperty, new Binding("Item.Name", source: this));
            var colors = new StackLayout { Orientation = StackOrientation.Horizontal };
            // Each lambda captures the loop's own color, so every button sets its own colour
            // rather than the last one.
            foreach (Color color in Category.Colors)
                colors.Children.Add(new Button { BackgroundColor = color, WidthRequest = 30, HeightRequest = 30, CornerRadius = 15, Command = new Command(() => Item.Color = color) });
            var accept = new Button { Text = "OK" };
            // Binding to this control's Command lets the host pick the action without the editor
            // knowing it.
            accept.SetBinding(Button.CommandProperty, new Binding(nameof(Command), source: this));
            Content = new StackLayout { Children = { name, colors, accept } };
        }

        public Category Item
        {
            get => (Category)GetValue(ItemProperty);
            set => SetValue(ItemProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }
    }
}
