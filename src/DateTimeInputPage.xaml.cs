/*
 * Xamarin.Forms page whose content comes from its paired XAML markup.
 */
using Xamarin.Forms;

namespace TodoApp.Pages
{
    public partial class DateTimeInputPage : ContentPage
    {
        public DateTimeInputPage()
        {
            // Builds the XAML-declared controls; nothing else happens here.
            InitializeComponent();
        }
    }
}
