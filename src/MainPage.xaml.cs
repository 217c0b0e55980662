/*
 * Code-behind that builds the main page's layout from its XAML.
 */
using Xamarin.Forms;

namespace TodoApp.Pages
{
    public partial class MainPage : ContentPage
    {
        public MainPage()
        {
            InitializeComponent();
        }
    }
}
