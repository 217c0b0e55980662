/*
 * Code-behind for a Xamarin.Forms page whose content is defined in XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TodoApp.Pages
{
    public partial class AboutPage : ContentPage
    {
        public AboutPage()
        {
            // Builds the XAML layout, so named elements exist only after this call.
            InitializeComponent();
        }
    }
}
