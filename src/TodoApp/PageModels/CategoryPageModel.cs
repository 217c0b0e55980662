/*
 * Lets the user pick a task's category from the list or create one inline. A sentinel row at the
 * end opens an inline editor; OK pops back with the chosen category.
 */
using System.Linq;
using TodoApp.Models;
using TodoApp.Services;
using Xamarin.Forms;

namespace TodoApp.PageModels
{
    public class CategoryPageModel : BasePageModel
    {
        public CategoryPageModel(TodoService service) : base(service) { }

        // The last row: selecting it opens the editor for a new category.
        readonly object newCategoryItem = new { Name = "New Category" };

        /// <summary>
        /// Real categories come first and the sentinel always last, compared by reference.
        /// </summary>
        public object[] Categories => Service.Categories.Append(newCategoryItem).ToArray();
        public Category NewCategory { get; private set; }
        public bool CategoryEditorVisible => SelectedCategory == newCategoryItem;

        public object SelectedCategory
        {
            get;
            set
            {
                // Each selection of the sentinel starts a fresh, empty Category.
                if (value == newCategoryItem) NewCategory = new Category();
                SetProperty(ref field, value);
                OnPropertyChanged(nameof(NewCategory));
                OnPropertyChanged(nameof(CategoryEditorVisible));
            }
        }

        public Command AddNewCategoryCommand => new(() =>
        {
            // Check alerts and stops when the name is blank.
            if (!Check(!string.IsNullOrWhiteSpace(NewCategory.Name), "Please give the category a name.")) return;
            Service.Save(NewCategory);
            OnPropertyChanged(nameof(Categories));
            // Selecting the saved category hides the editor, since the selection is no longer the
            // sentinel.
            SelectedCategory = NewCategory;
        });
        /// <summary>
        /// Returns null when the sentinel is still selected, since it is no Category.
        /// </summary>
        public Command AcceptCommand => new(() => PopAsync(SelectedCategory as Category));

        /// <summary>
        /// Init receives the task's current category, possibly null.
        /// </summary>
        public override void Init(object data) => SelectedCategory = data;
    }
}
