/*
 * Shows alert and recurrence pickers in one shared popup, driven by messages from
 * TaskEditorPageModel. The constructor subscribes to open and close messages. Each open handler
 * builds a new picker view bound to the sender's matching sub-model, sizes it to the page and
 * opens the popup. Each close message only hides the popup.
 */
using Xamarin.Forms;

using TodoApp.PageModels;
using TodoApp.Views;

using System;
using System.Linq;

namespace TodoApp.Pages
{
    public partial class TaskEditorPage : ContentPage
    {
        public TaskEditorPage()
        {
            InitializeComponent();

            MessagingCenter.Subscribe<TaskEditorPageModel>(this, TaskEditorPageModel.OpenPopup_SelectAlert_Action, OnSelectAlert);
            MessagingCenter.Subscribe<TaskEditorPageModel>(this, TaskEditorPageModel.OpenPopup_SelectRecurrence_Action, OnSelectRecurrence);
            MessagingCenter.Subscribe<TaskEditorPageModel>(this, TaskEditorPageModel.ClosePopup_SelectAlert_Action, _ => popup.IsOpen = false);
            MessagingCenter.Subscribe<TaskEditorPageModel>(this, TaskEditorPageModel.ClosePopup_SelectRecurrence_Action, _ => popup.IsOpen = false);
        }

        // A popped page is gone for good: it stops listening to the task editors.
        protected override void OnParentSet()
        {
            base.OnParentSet();
            // Cleanup runs only when the parent becomes null; being given a parent leaves the
            // subscriptions in place.
            if (Parent == null)
                foreach (string message in new[] { TaskEditorPageModel.OpenPopup_SelectAlert_Action, TaskEditorPageModel.OpenPopup_SelectRecurrence_Action, TaskEditorPageModel.ClosePopup_SelectAlert_Action, TaskEditorPageModel.ClosePopup_SelectRecurrence_Action })
                    MessagingCenter.Unsubscribe<TaskEditorPageModel>(this, message);
        }

        private void OnSelectAlert(TaskEditorPageModel sender)
        {
            // The popup is capped at 90% of page width and 80% of page height, at most 300 by 400;
            // for example, a 320 by 480 page gives 288 by 384.
            double width = Math.Min(this.Width * 0.9, 300);
            double height = Math.Min(this.Height * 0.8, 400);
            this.popup.Content = new AlertSelectView { BindingContext = sender.AlertSelectModel, WidthRequest = width, HeightRequest = height };
            this.popup.IsOpen = true;
        }

        private void OnSelectRecurrence(TaskEditorPageModel sender)
        {
            double width = Math.Min(this.Width * 0.9, 300);
            double height = Math.Min(this.Height * 0.8, 400);
            this.popup.Content = new RecurrenceSelectView { BindingContext = sender.RecurrenceSelectModel, WidthRequest = width, HeightRequest = height };
            this.popup.IsOpen = true;
        }
    }
}
