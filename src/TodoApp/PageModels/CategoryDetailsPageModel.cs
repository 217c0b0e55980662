/*
 * Lists the tasks of one category that pass one date filter. Init takes both as a tuple. Tapping
 * or adding a task pushes the task editor, and when the editor pops, ReverseInit refreshes every
 * binding.
 */
using System.Linq;
using System.Threading.Tasks;
using TodoApp.Models;
using TodoApp.Pages;
using TodoApp.Services;
using Xamarin.Forms;

namespace TodoApp.PageModels
{
    public class CategoryDetailsPageModel : BasePageModel
    {
        public CategoryDetailsPageModel(TodoService service) : base(service) { }

        DateFilter filter;
        public Category Category { get; private set; }
        /// <summary>
        /// Queried anew on each read, so a refresh reflects the service's current list.
        /// </summary>
        public TodoItem[] Tasks => Service.GetTasks(Category, filter).ToArray();
        /// <summary>
        /// A separate query of the same rule drives the empty-list image.
        /// </summary>
        public bool TasksUnavailable => !Service.GetTasks(Category, filter).Any();
        public string NoItemsImageName => "no_tasks.png";

        // A tap on a task opens it in the editor and clears the selection.
        public TodoItem SelectedTask
        {
            get => null;
            set
            {
                // Clearing the selection sets null again, which must not open another editor.
                if (value == null) return;
                Edit(value);
                // The getter answers null, so this makes the list drop its highlight.
                OnPropertyChanged(nameof(SelectedTask));
            }
        }

        public Command AddNewCommand => new(() => Edit(new TodoItem { Category = Category }));
        /// <summary>
        /// Completed raises its own change, so only the task's row updates.
        /// </summary>
        public Command CompleteItemCommand => new(item =>
        {
            ((TodoItem)item).Completed = true;
            Service.Save((TodoItem)item);
        });
        public Command DeleteItemCommand => new(item =>
        {
            Service.Delete((TodoItem)item);
            // A null name refreshes every binding, which drops the deleted task's row.
            OnPropertyChanged(null);
        });

        Task Edit(TodoItem task) => PushAsync(new TaskEditorPage(), new TaskEditorPageModel(Service), task);

        /// <summary>
        /// The data must be a (Category, DateFilter) tuple, or the cast throws.
        /// </summary>
        public override void Init(object data) => (Category, filter) = ((Category, DateFilter))data;

        /// <summary>
        /// The editor may have added, edited or recategorised a task, so all bindings refresh.
        /// </summary>
        public override void ReverseInit(object data) => OnPropertyChanged(null);
    }
}
