/*
 * Code-behind for a row control whose layout comes from XAML. It exposes an icon, a text, a
 * command and a disclosure-indicator flag as bindable properties for that layout and for callers
 * to bind.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace TodoApp.Controls
{
    public partial class TaskEditCell : ContentView
    {
        /// <summary>
        /// Each property is a BindableProperty so both bindings and styles can set it; the CLR
        /// wrappers below only route through GetValue and SetValue.
        /// </summary>
        public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(string), typeof(TaskEditCell));
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(TaskEditCell));
        /// <summary>
        /// With no default given, Command stays null until bound.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(TaskEditCell));
        /// <summary>
        /// Defaults to false, the default for bool.
        /// </summary>
        public static readonly BindableProperty ShowDisclosureIndicatorProperty = BindableProperty.Create(nameof(ShowDisclosureIndicator), typeof(bool), typeof(TaskEditCell));

        public TaskEditCell()
        {
            InitializeComponent();
        }

        public string Icon
        {
            get => (string)GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public bool ShowDisclosureIndicator
        {
            get => (bool)GetValue(ShowDisclosureIndicatorProperty);
            set => SetValue(ShowDisclosureIndicatorProperty, value);
        }
    }
}
