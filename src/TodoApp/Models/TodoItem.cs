/*
 * A task's data. Only Completed notifies bindings of changes, so page models refresh other fields
 * themselves.
 */
using System;

namespace TodoApp.Models
{
    public class TodoItem : ObservableObject
    {
        public string Name { get; set; }
        public string Note { get; set; }
        public Category Category { get; set; }
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
        public bool IsAllDay { get; set; }
        public Priority Priority { get; set; }
        public string Alert { get; set; }
        public string Recurrence { get; set; }
        /// <summary>
        /// Uses the property's own backing field through SetProperty so a checked or swiped task
        /// updates its row.
        /// </summary>
        public bool Completed { get; set => SetProperty(ref field, value); }
    }
}
