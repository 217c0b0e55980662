using TodoApp.PageModels;
using TodoApp.Pages;
using TodoApp.Services;
using Xamarin.Forms;

namespace TodoApp
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();
            var service = new TodoService();
            var main = new MainPageModel(service);
            var navigation = new NavigationPage(BasePageModel.Bind(new MainPage(), main, null));
            // Each pop reaches the popped page's model, which hands its returned value to the
            // model below.
            navigation.Popped += (_, e) => ((BasePageModel)e.Page.BindingContext).Popped();
            MainPage = navigation;
            main.PushAsync(new WelcomePage(), new WelcomePageModel(service));
        }
    }
}
