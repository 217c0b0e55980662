/*
 * Xamarin.Forms page whose constructor builds its view from the paired XAML.
 */
using Xamarin.Forms;

namespace TodoApp.Pages {
    public partial class CategoryPage : ContentPage {
        public CategoryPage() {
            InitializeComponent();
        }
    }
}
