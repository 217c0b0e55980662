/*
 * Keeps categories and tasks in two lists and the fixed option sets in static arrays; every page
 * model reads and writes through one shared instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TodoApp.Models;

namespace TodoApp.Services
{
    // Holds the categories and tasks in memory while the app runs.
    public class TodoService
    {
        /// <summary>
        /// Each priority pairs an icon glyph, a name and a weight.
        /// </summary>
        public static readonly Priority[] Priorities = { new("\ue808", "Low", 1), new("\ue80c", "Normal", 4), new("\ue80c", "High", 7) };
        public static readonly string[] Alerts = { "None", "At time of event", "5 minutes before", "15 minutes before", "1 hour before", "1 day before" };
        public static readonly string[] Recurrences = { "Never", "Daily", "Weekly", "Monthly", "Yearly" };
        /// <summary>
        /// A task with no start passes only "All".
        /// </summary>
        public static readonly DateFilter[] DateFilters =
        {
            new("All", _ => true),
            new("Today", day => day?.Date == DateTime.Today),
            new("Tomorrow", day => day?.Date == DateTime.Today.AddDays(1)),
            new("This Week", day => day.HasValue && WeekStart(day.Value) == WeekStart(DateTime.Today)),
        };

        // Weeks start on Sunday.
        static DateTime WeekStart(DateTime day) => day.Date.AddDays(-(int)day.DayOfWeek);

        public List<Category> Categories { get; } = new();
        public List<TodoItem> Tasks { get; } = new();

        /// <summary>
        /// Categories match by reference, so tasks whose category is null match a null category.
        /// </summary>
        public IEnumerable<TodoItem> GetTasks(Category category, DateFilter filter) => Tasks.Where(task => task.Category == category && filter.Passes(task));

        public void Save(Category category)
        {
            // Contains compares references, so saving one category twice adds it once.
            if (!Categories.Contains(category)) Categories.Add(category);
        }

        public void Save(TodoItem task)
        {
            if (!Tasks.Contains(task)) Tasks.Add(task);
        }

        /// <summary>
        /// Removing a task not in the list changes nothing.
        /// </summary>
        public void Delete(TodoItem task) => Tasks.Remove(task);
    }
}
