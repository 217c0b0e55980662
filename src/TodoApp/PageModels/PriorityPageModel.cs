/*
 * Picks one of the fixed priorities and pops back with it.
 */
using TodoApp.Models;
using TodoApp.Services;
using Xamarin.Forms;

namespace TodoApp.PageModels
{
    public class PriorityPageModel : BasePageModel
    {
        public PriorityPageModel(TodoService service) : base(service) { }

        public Priority[] Priorities => TodoService.Priorities;
        public Priority SelectedPriority { get; set; }
        public Command AcceptCommand => new(() => PopAsync(SelectedPriority));

        /// <summary>
        /// A null priority casts fine and leaves nothing selected.
        /// </summary>
        public override void Init(object data) => SelectedPriority = (Priority)data;
    }
}
