/*
 * Edits one task in place and saves it on OK. Category, date and priority are chosen on pages
 * pushed from here, whose returned values ReverseInit applies by type. Note comes from a prompt;
 * alert and recurrence come from popups opened and closed through MessagingCenter messages, each
 * backed by a SelectModel whose choice callback writes the task and refreshes every binding.
 */
using System;
using TodoApp.Models;
using TodoApp.Pages;
using TodoApp.Services;
using Xamarin.Forms;

namespace TodoApp.PageModels
{
    public class TaskEditorPageModel : BasePageModel
    {
        /// <summary>
        /// Message names sent with this model as sender; whoever subscribes opens or closes the
        /// matching popup.
        /// </summary>
        public const string OpenPopup_SelectAlert_Action = "OpenPopup_SelectAlert";
        public const string ClosePopup_SelectAlert_Action = "ClosePopup_SelectAlert";
        public const string OpenPopup_SelectRecurrence_Action = "OpenPopup_SelectRecurrence";
        public const string ClosePopup_SelectRecurrence_Action = "ClosePopup_SelectRecurrence";

        public TaskEditorPageModel(TodoService service) : base(service) { }

        public TodoItem TodoItem { get; private set; }
        /// <summary>
        /// A task pushed by AddNewCommand stays new until AcceptCommand saves it, because
        /// membership is by reference.
        /// </summary>
        bool IsNew => !Service.Tasks.Contains(TodoItem);
        public string Title => IsNew ? "New Task" : TodoItem.Name;
        public string AcceptAction => IsNew ? "Add" : "Save";

        /// <summary>
        /// Each field shows its placeholder label while unset.
        /// </summary>
        public string TaskCategory => TodoItem.Category?.Name ?? "Category";
        public string TaskContent => string.IsNullOrEmpty(TodoItem.Note) ? "Note" : TodoItem.Note;
        public string TaskPriority => TodoItem.Priority?.Name ?? "Priority";
        public string TaskAlert => TodoItem.Alert ?? "Alert";
        public string TaskRecurrence => TodoItem.Recurrence ?? "Recurrence";
        public string TaskDuration
        {
            get
            {
                // "d" is the short date and "g" short date and time, both in the current culture.
                string format = TodoItem.IsAllDay ? "d" : "g";
                // A missing end leaves the text after the dash empty.
                return TodoItem.Start is DateTime start ? $"{start.ToString(format)} - {TodoItem.End?.ToString(format)}" : "Date and Time";
            }
        }

        /// <summary>
        /// A new SelectModel on each read starts from the task's current alert.
        /// </summary>
        public SelectModel AlertSelectModel => new("Alert", TodoService.Alerts, TodoItem.Alert, alert =>
        {
            TodoItem.Alert = alert;
            Chosen(ClosePopup_SelectAlert_Action);
        });
        public SelectModel RecurrenceSelectModel => new("Recurrence", TodoService.Recurrences, TodoItem.Recurrence, recurrence =>
        {
            TodoItem.Recurrence = recurrence;
            Chosen(ClosePopup_SelectRecurrence_Action);
        });

        public Command SelectCategoryCommand => new(() => PushAsync(new CategoryPage(), new CategoryPageModel(Service), TodoItem.Category));
        public Command SelectTaskContentCommand => new(async () =>
        {
            // A cancelled prompt returns null and leaves the note; an empty answer clears it, and
            // the placeholder shows again.
            string note = await CurrentPage.DisplayPromptAsync("Note", "What is there to note?", initialValue: TodoItem.Note);
            if (note == null) return;
            TodoItem.Note = note;
            OnPropertyChanged(nameof(TaskContent));
        });
        /// <summary>
        /// A task with no dates starts now and ends an hour later.
        /// </summary>
        public Command SelectDateTimeCommand => new(() => PushAsync(new DateTimeInputPage(), new DateTimeInputPageModel(Service),
            (TodoItem.Start ?? DateTime.Now, TodoItem.End ?? DateTime.Now.AddHours(1), TodoItem.IsAllDay)));
        public Command SelectPriorityCommand => new(() => PushAsync(new PriorityPage(), new PriorityPageModel(Service), TodoItem.Priority));
        public Command SelectAlertCommand => new(() => MessagingCenter.Send(this, OpenPopup_SelectAlert_Action));
        public Command SelectRecurrenceCommand => new(() => MessagingCenter.Send(this, OpenPopup_SelectRecurrence_Action));
        public Command AcceptCommand => new(() =>
        {
            // The || stops at the first failure, so only one alert shows.
            if (!Check(!string.IsNullOrWhiteSpace(TodoItem.Name), "Please give the task a name.") || !Check(TodoItem.Category != null, "Please choose a category.")) return;
            Service.Save(TodoItem);
            PopAsync();
        });

        void Chosen(string closeMessage)
        {
            MessagingCenter.Send(this, closeMessage);
            // A null name refreshes the alert or recurrence text along with everything else.
            OnPropertyChanged(null);
        }

        public override void Init(object data) => TodoItem = (TodoItem)data;

        public override void ReverseInit(object data)
        {
            // Null or any other value matches no case and changes nothing, but the refresh below
            // still runs.
            switch (data)
            {
                case Category category: TodoItem.Category = category; break;
                case Priority priority: TodoItem.Priority = priority; break;
                case ValueTuple<DateTime, DateTime, bool> time: (TodoItem.Start, TodoItem.End, TodoItem.IsAllDay) = time; break;
            }
            OnPropertyChanged(null);
        }
    }
}
