/*
 * Adds or edits one category and saves it on OK when it has a name.
 */
using TodoApp.Models;
using TodoApp.Services;
using Xamarin.Forms;

namespace TodoApp.PageModels
{
    public class EditCategoryPageModel : BasePageModel
    {
        public EditCategoryPageModel(TodoService service) : base(service) { }

        public Category Category { get; private set; }
        /// <summary>
        /// Membership is by reference, so a category passed in from the list reads "Save".
        /// </summary>
        public string AcceptAction => Service.Categories.Contains(Category) ? "Save" : "Add";
        public Command AcceptCommand => new(() =>
        {
            if (!Check(!string.IsNullOrWhiteSpace(Category.Name), "Please give the category a name.")) return;
            // Save adds only a new category; edits to an existing one are already made in place.
            Service.Save(Category);
            PopAsync();
        });

        public override void Init(object data) => Category = (Category)data;
    }
}
