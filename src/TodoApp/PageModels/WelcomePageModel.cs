/*
 * Shows the startup slides over the main page; Continue pops it, and the pop lets MainPageModel
 * refresh.
 */
using TodoApp.Models;
using TodoApp.Services;
using Xamarin.Forms;

namespace TodoApp.PageModels
{
    public class WelcomePageModel : BasePageModel
    {
        public WelcomePageModel(TodoService service) : base(service) { }

        public string Logo => "logo.png";
        /// <summary>
        /// Three fixed slides, each an image, a title and a description.
        /// </summary>
        public Slide[] Slides { get; } =
        {
            new("slide_categories.png", "Sort your tasks", "Keep each task in a category of its own colour."),
            new("slide_details.png", "Plan every task", "Give a task a note, a date and time, a priority, an alert and a recurrence."),
            new("slide_done.png", "Get things done", "Swipe a task right when it is done, or left to delete it."),
        };
        public Command ContinueCommand => new(() => PopAsync());
    }
}
