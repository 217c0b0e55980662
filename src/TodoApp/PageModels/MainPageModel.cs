/*
 * Drives the root page: each category with its task count under the current date filter, and
 * commands that push the category, editor, filter and about pages. It is the model under every
 * second-level page, so each pop calls its ReverseInit.
 */
using System.Linq;
using TodoApp.Models;
using TodoApp.Pages;
using TodoApp.Services;
using Xamarin.Forms;

namespace TodoApp.PageModels
{
    public record CategoryItem(Category Category, int ItemsCount);

    public class MainPageModel : BasePageModel
    {
        public MainPageModel(TodoService service) : base(service) { }

        /// <summary>
        /// Starts with the first filter, "All".
        /// </summary>
        public DateFilter Filter { get; private set; } = TodoService.DateFilters[0];
        public string Title => Filter.Name;
        /// <summary>
        /// Each count uses the current Filter, so a filter change needs a full refresh.
        /// </summary>
        public CategoryItem[] Categories => Service.Categories.Select(category => new CategoryItem(category, Service.GetTasks(category, Filter).Count())).ToArray();

        // A tap on a row opens the category's tasks and clears the selection.
        public CategoryItem SelectedCategory
        {
            get => null;
            set
            {
                // Clearing the selection sets null, which must not push a page.
                if (value == null) return;
                // The tuple matches what CategoryDetailsPageModel.Init casts to.
                PushAsync(new CategoryDetailsPage(), new CategoryDetailsPageModel(Service), (value.Category, Filter));
                OnPropertyChanged(nameof(SelectedCategory));
            }
        }

        public Command AddCommand => new(() => PushAsync(new EditCategoryPage(), new EditCategoryPageModel(Service), new Category()));
        public Command EditCommand => new(item => PushAsync(new EditCategoryPage(), new EditCategoryPageModel(Service), ((CategoryItem)item).Category));
        /// <summary>
        /// Passing the current filter lets the filter page preselect it.
        /// </summary>
        public Command FilterCommand => new(() => PushAsync(new DateFilterPage(), new DateFilterPageModel(Service), Filter));
        public Command AboutCommand => new(() => PushAsync(new AboutPage(), new AboutPageModel(Service)));

        public override void ReverseInit(object data)
        {
            // Only a DateFilter changes it; null from other pages or from OK with nothing selected
            // keeps the old filter.
            if (data is DateFilter filter) Filter = filter;
            // Categories or counts may have changed on the page above, so every binding refreshes.
            OnPropertyChanged(null);
        }
    }
}
