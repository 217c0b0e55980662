/*
 * Edits a task's start, end and all-day flag as separate date and time fields, then pops back with
 * the three joined as a tuple.
 */
using System;
using TodoApp.Services;
using Xamarin.Forms;

namespace TodoApp.PageModels
{
    public class DateTimeInputPageModel : BasePageModel
    {
        public DateTimeInputPageModel(TodoService service) : base(service) { }

        public bool IsAllDay
        {
            get;
            set
            {
                SetProperty(ref field, value);
                // CanSetEndDateTime derives from IsAllDay, so its change must be raised here too.
                OnPropertyChanged(nameof(CanSetEndDateTime));
            }
        }
        public bool CanSetEndDateTime => !IsAllDay;
        public DateTime StartDate { get; set; }
        public TimeSpan StartTime { get; set; }
        public DateTime EndDate { get; set; }
        public TimeSpan EndTime { get; set; }
        /// <summary>
        /// The tuple type matches the case TaskEditorPageModel.ReverseInit checks for; end fields
        /// are returned even when all day.
        /// </summary>
        public Command AcceptCommand => new(() => PopAsync((StartDate + StartTime, EndDate + EndTime, IsAllDay)));

        // Takes and returns the task's start, end and all-day flag.
        public override void Init(object data)
        {
            // The data must be this exact tuple; a start at 14:30 splits into its midnight date
            // and a 14:30 time.
            var (start, end, isAllDay) = ((DateTime, DateTime, bool))data;
            (StartDate, StartTime, EndDate, EndTime, IsAllDay) = (start.Date, start.TimeOfDay, end.Date, end.TimeOfDay, isAllDay);
        }
    }
}
