using System;

namespace TodoApp.Models
{
    public record Priority(string Icon, string Name, int Weight);

    public record Slide(string Image, string Title, string Description);

    // A period that a task's start date falls in or not.
    public record DateFilter(string Name, Func<DateTime?, bool> Rule)
    {
        public bool Passes(TodoItem task) => Rule(task.Start);
    }
}
