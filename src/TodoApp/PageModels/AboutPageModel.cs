/*
 * Fixed texts and logo for the about page, plus a command that opens a tapped link.
 */
using System;
using TodoApp.Services;
using Xamarin.Forms;

namespace TodoApp.PageModels
{
    public class AboutPageModel : BasePageModel
    {
        public AboutPageModel(TodoService service) : base(service) { }

        public string Header => "TodoApp";
        public string LogoImage => "logo.png";
        public string HyperlinkText => "Telerik UI for Xamarin";
        public string TrailingContent => "Its lists, slides, buttons and popups keep your categories and tasks in order.";
        /// <summary>
        /// The command parameter must be a string holding an absolute URI; otherwise the Uri
        /// constructor throws.
        /// </summary>
        public Command LinkTapped => new(url => Device.OpenUri(new Uri((string)url)));
    }
}
