/*
 * A Label with a bindable bool that turns strikethrough text decoration on and off.
 */
using Xamarin.Forms;

namespace TodoApp.Controls
{
    public class ExtendedLabel : Label
    {
        /// <summary>
        /// The callback runs only when the value changes, so the default false leaves the
        /// decorations untouched.
        /// </summary>
        public static readonly BindableProperty IsStrikeThroughProperty = BindableProperty.Create(nameof(IsStrikeThrough), typeof(bool), typeof(ExtendedLabel), false,
            propertyChanged: (label, _, strike) => ((Label)label).TextDecorations = (bool)strike ? TextDecorations.Strikethrough : TextDecorations.None);

        public bool IsStrikeThrough
        {
            get => (bool)GetValue(IsStrikeThroughProperty);
            set => SetValue(IsStrikeThroughProperty, value);
        }
    }
}
