/*
 * A Xamarin.Forms content page whose constructor only loads its XAML-defined layout.
 */
using Xamarin.Forms;

namespace TodoApp.Pages
{
    public partial class PriorityPage : ContentPage
    {
        public PriorityPage() 
        {
            // Must run first, since XAML-named elements stay null until it does.
            InitializeComponent();
        }
    }
}
