using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TodoApp.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditCategoryPage : ContentPage
    {
        public EditCategoryPage()
        {
            // Loads the XAML; the checkmarkIcon static resource must resolve, or this throws.
            InitializeComponent();
        }
    }
}
