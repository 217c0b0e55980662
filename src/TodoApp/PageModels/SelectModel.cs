using System;

namespace TodoApp.PageModels
{
    // A list of choices with the current one selected; choosing hands the choice on.
    public class SelectModel(string title, string[] choices, string selected, Action<string> choose)
    {
        public string Title => title;
        public string[] Choices => choices;
        public string Selected { get => selected; set => choose(selected = value); }
    }
}
