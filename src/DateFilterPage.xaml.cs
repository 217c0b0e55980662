/*
 * A Xamarin.Forms page whose content and behavior come entirely from its XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TodoApp.Pages
{
    public partial class DateFilterPage : ContentPage
    {
        public DateFilterPage()
        {
            // Builds the controls declared in the XAML before the page is used.
            InitializeComponent();
        }
    }
}
