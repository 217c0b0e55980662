using System.Threading.Tasks;
using TodoApp.Models;
using TodoApp.Services;
using Xamarin.Forms;

namespace TodoApp.PageModels
{
    public class BasePageModel : ObservableObject
    {
        protected readonly TodoService Service;
        protected Page CurrentPage;
        BasePageModel previous;
        object returned;

        public BasePageModel(TodoService service) => Service = service;

        // Takes the data the page is pushed with.
        public virtual void Init(object data) { }

        // Takes what the page above returns when it pops.
        public virtual void ReverseInit(object data) { }

        public static Page Bind(Page page, BasePageModel model, object data)
        {
            model.CurrentPage = page;
            model.Init(data);
            page.BindingContext = model;
            return page;
        }

        public Task PushAsync(Page page, BasePageModel model, object data = null)
        {
            model.previous = this;
            return CurrentPage.Navigation.PushAsync(Bind(page, model, data));
        }

        protected Task PopAsync(object data = null)
        {
            returned = data;
            return CurrentPage.Navigation.PopAsync();
        }

        // The page left the stack, through PopAsync or the back button: the page below takes what it returned.
        public void Popped() => previous.ReverseInit(returned);

        // Shows message and answers false unless ok.
        protected bool Check(bool ok, string message)
        {
            if (!ok) CurrentPage.DisplayAlert("TodoApp", message, "OK");
            return ok;
        }
    }
}
