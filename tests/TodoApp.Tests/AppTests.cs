/*
 * Exercises the app end to end through its own bindings. Each test gets a fresh App from
 * Host.Start, treats the last page of the navigation stack as the screen, and reaches into its
 * visual tree for lists, table cells, buttons and gesture recognizers, running their commands
 * directly. Because the helpers look up the top page on every call, they follow each push and pop
 * without being told. Results are read back from page models, list rows and Host.Log, which holds
 * alerts and opened links as text. StartWithCategory leaves a category's details page on top, and
 * AddTask and several tests build on that page.
 */
using System;
using System.Collections;
using System.Linq;
using PhoneHost;
using Telerik.XamarinForms.DataControls;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Primitives;
using TodoApp;
using TodoApp.Controls;
using TodoApp.Models;
using TodoApp.PageModels;
using TodoApp.Pages;
using TodoApp.Services;
using TodoApp.Views;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the app as PhoneHost does and works it as a person would: a tap runs the command of a
// toolbar item, button, cell or gesture, a tap on a list row sets the list's SelectedItem.
public class AppTests
{
    /// <summary>
    /// xUnit builds a new AppTests instance for every test, so each test starts its own App.
    /// Host.Log and Host.Answers are reached through the Host type and shared by all tests, which
    /// the assembly attribute above runs one at a time.
    /// </summary>
    readonly App app = Host.Start();

    /// <summary>
    /// Re-read on every use, so after a tap that pushes a page, Top is already the new page.
    /// </summary>
    Page Top => app.MainPage.Navigation.NavigationStack.Last();
    T Model<T>() => (T)Top.BindingContext;
    /// <summary>
    /// Takes the first RadListView in the top page. Where a page holds several lists, the tests
    /// search the specific view instead.
    /// </summary>
    RadListView List => Top.Descendants().OfType<RadListView>().First();
    /// <summary>
    /// Cast throws if any row is not a T, so mixed lists are read with Rows&lt;object&gt;().
    /// </summary>
    T[] Rows<T>() => ((IEnumerable)List.ItemsSource).Cast<T>().ToArray();
    /// <summary>
    /// Uses section 0 of the page's only TableView. On the task editor, row 0 holds the name Entry
    /// and rows 1 to 6 hold the detail cells.
    /// </summary>
    View Cell(int row) => ((ViewCell)Top.Descendants().OfType<TableView>().Single().Root[0][row]).View;
    string[] CellTexts => Enumerable.Range(1, 6).Select(row => ((TaskEditCell)Cell(row)).Text).ToArray();

    /// <summary>
    /// Single throws unless exactly one toolbar item has this text. Execute is called without
    /// consulting CanExecute.
    /// </summary>
    void Tap(string toolbarItem) => Top.ToolbarItems.Single(item => item.Text == toolbarItem).Command.Execute(null);
    void TapCell(int row) => Cell(row).GestureRecognizers.OfType<TapGestureRecognizer>().Single().Command.Execute(null);
    void TapPlus() => Top.Descendants().OfType<RadButton>().Single().Command.Execute(null);
    void TapButton(Func<Button, bool> which) => Top.Descendants().OfType<Button>().Single(which).Command.Execute(null);
    /// <summary>
    /// On the task editor, only the name cell is searched. Any other page must contain exactly one
    /// Entry.
    /// </summary>
    void Type(string text) => (Top is TaskEditorPage ? Cell(0) : (Element)Top).Descendants().OfType<Entry>().Single().Text = text;
    /// <summary>
    /// The Task returned by PopAsync is not awaited.
    /// </summary>
    void Back() => app.MainPage.Navigation.PopAsync();

    void TapGesture()
    {
        // Searches every view on the page and requires exactly one tap recognizer in total. Unlike
        // TapCell, it passes the recognizer's CommandParameter on.
        var tap = Top.Descendants().OfType<View>().SelectMany(view => view.GestureRecognizers).OfType<TapGestureRecognizer>().Single();
        tap.Command.Execute(tap.CommandParameter);
    }

    /// <summary>
    /// Leaves the welcome page, adds a category named Work from the main page, then selects its
    /// row, which opens that category's details page.
    /// </summary>
    void StartWithCategory()
    {
        TapGesture();
        Tap("Add");
        Type("Work");
        Tap("Add");
        List.SelectedItem = Rows<CategoryItem>()[0];
    }

    /// <summary>
    /// Runs on a category's details page. With a start date, cell 3 opens the date and time page,
    /// whose OK returns to the editor before the task is added.
    /// </summary>
    void AddTask(string name, DateTime? start = null)
    {
        TapPlus();
        Type(name);
        if (start != null)
        {
            TapCell(3);
            Model<DateTimeInputPageModel>().StartDate = start.Value;
            Tap("OK");
        }
        Tap("Add");
    }

    [Fact]
    public void StartShowsWelcomeOverMain()
    {
        // The welcome page is pushed over the main page, so it is last in the stack.
        Assert.Equal(new[] { typeof(MainPage), typeof(WelcomePage) }, app.MainPage.Navigation.NavigationStack.Select(page => page.GetType()));
    }

    [Fact]
    public void GetStartedLeadsToMainPageThatReachesItsPages()
    {
        TapGesture();
        Assert.IsType<MainPage>(Top);
        foreach (var (item, page) in new[] { ("Add", typeof(EditCategoryPage)), ("Filter", typeof(DateFilterPage)), ("About", typeof(AboutPage)) })
        {
            Tap(item);
            Assert.IsType(page, Top);
            // About is not popped, so the loop ends on AboutPage, which the checks below inspect.
            if (item != "About") Back();
        }
        var about = Model<AboutPageModel>();
        Assert.Equal(new[] { about.Header, about.HyperlinkText, about.TrailingContent }, Top.Descendants().OfType<Label>().Select(label => label.Text));
        Assert.All(new[] { about.Header, about.HyperlinkText, about.TrailingContent, about.LogoImage }, Assert.NotEmpty);
        TapGesture();
        Assert.Equal("open https://www.telerik.com/xamarin-ui", Host.Log.Last());
    }

    [Fact]
    public void CategoryIsAddedWithItsColourThenRenamed()
    {
        TapGesture();
        Tap("Add");
        Tap("Add");
        Assert.IsType<EditCategoryPage>(Top);
        // Adding with no name keeps the editor open and logs an alert instead.
        Assert.Equal("alert TodoApp: Please give the category a name.", Host.Log.Last());
        Type("Work");
        TapButton(button => button.BackgroundColor == Color.Crimson);
        Tap("Add");
        var category = Rows<CategoryItem>().Single().Category;
        Assert.Equal(("Work", Color.Crimson), (category.Name, category.Color));

        // Edit is a context action on the first row's cell, and its command needs the action's
        // CommandParameter.
        var edit = ((ViewCell)List.TemplatedItems[0]).ContextActions.Single(action => action.Text == "Edit");
        edit.Command.Execute(edit.CommandParameter);
        Type("Office");
        Tap("Save");
        Assert.Equal("Office", Rows<CategoryItem>().Single().Category.Name);
    }

    [Fact]
    public void CategoryPageMakesANewCategoryAndReturnsIt()
    {
        StartWithCategory();
        TapPlus();
        TapCell(1);
        Assert.Equal("Work", ((Category)List.SelectedItem).Name);
        var model = Model<CategoryPageModel>();
        // The last row is not a Category, hence Rows<object>(). Selecting it shows the inline
        // editor for a new category.
        List.SelectedItem = Rows<object>().Last();
        Assert.True(model.CategoryEditorVisible);
        Assert.IsType<RadPath>(((StackLayout)((ViewCell)List.TemplatedItems[0]).View).Children[0]);
        Assert.IsType<Label>(((StackLayout)((ViewCell)List.TemplatedItems[1]).View).Children[0]);
        TapButton(button => button.Text == "OK");
        Assert.Equal("alert TodoApp: Please give the category a name.", Host.Log.Last());
        Type("Home");
        TapButton(button => button.Text == "OK");
        Assert.Equal(("Home", false), (((Category)List.SelectedItem).Name, model.CategoryEditorVisible));
        Tap("OK");
        Assert.Equal("Home", CellTexts[0]);
    }

    [Fact]
    public void SwipeCompletesOrDeletesATask()
    {
        StartWithCategory();
        var details = Model<CategoryDetailsPageModel>();
        var empty = Top.Descendants().OfType<StackLayout>().Single();
        Assert.True(empty.IsVisible);
        AddTask("Call");
        AddTask("Write");
        var (call, write) = (Rows<TodoItem>()[0], Rows<TodoItem>()[1]);
        Assert.False(empty.IsVisible);
        // The threshold is 70: swipes of 69 either way change nothing, 70 to the right completes a
        // task and 70 to the left deletes it.
        List.SwipeItem(call, 69);
        List.SwipeItem(write, -69);
        Assert.Equal((2, false), (Rows<TodoItem>().Length, call.Completed));

        List.SwipeItem(call, 70);
        var label = ((Grid)((ViewCell)List.TemplatedItems[0]).View).Children.OfType<ExtendedLabel>().Single();
        // Completing a task strikes through its label and clears SwipedItem.
        Assert.Equal((true, TextDecorations.Strikethrough, null), (call.Completed, label.TextDecorations, List.SwipedItem));
        List.SwipeItem(write, -70);
        Assert.Equal(new[] { call }, Rows<TodoItem>());
        List.SwipeItem(call, -70);
        // Deleting the last task sets TasksUnavailable and shows the empty placeholder again.
        Assert.True(details.TasksUnavailable && empty.IsVisible);
    }

    [Fact]
    public void TaskEditorSetsEveryDetailAndSaves()
    {
        StartWithCategory();
        TapPlus();
        Assert.Equal(("New Task", "Add"), (Top.Title, Top.ToolbarItems[0].Text));
        Assert.Equal(new[] { "Work", "Note", "Date and Time", "Priority", "Alert", "Recurrence" }, CellTexts);
        Tap("Add");
        Assert.Equal("alert TodoApp: Please give the task a name.", Host.Log.Last());

        Type("Call Ann");
        Host.Answers.Enqueue("About the trip");
        TapCell(2);
        TapCell(3);
        var time = Model<DateTimeInputPageModel>();
        time.IsAllDay = true;
        // An all-day event leaves no end date or time to set.
        Assert.False(time.CanSetEndDateTime);
        (time.IsAllDay, time.StartDate, time.StartTime, time.EndDate, time.EndTime) = (false, new DateTime(2027, 1, 5), TimeSpan.FromHours(9), new DateTime(2027, 1, 5), TimeSpan.FromHours(10));
        Tap("OK");
        TapCell(4);
        List.SelectedItem = Rows<Priority>().Single(priority => priority.Weight == 7);
        Tap("OK");
        TapCell(5);
        Top.Descendants().OfType<AlertSelectView>().Single().Descendants().OfType<RadListView>().Single().SelectedItem = "5 minutes before";
        TapCell(6);
        Top.Descendants().OfType<RecurrenceSelectView>().Single().Descendants().OfType<RadListView>().Single().SelectedItem = "Weekly";
        // After both selections, no SelectView is left in the page's tree.
        Assert.Empty(Top.Descendants().OfType<SelectView>());
        DateTime start = new(2027, 1, 5, 9, 0, 0), end = start.AddHours(1);
        // The date cell shows both ends in the general "g" format, joined by " - ".
        Assert.Equal(new[] { "Work", "About the trip", $"{start:g} - {end:g}", "High", "5 minutes before", "Weekly" }, CellTexts);
        Tap("Add");

        var task = Rows<TodoItem>().Single();
        Assert.Equal(("Call Ann", "About the trip", start, end, "High"), (task.Name, task.Note, task.Start, task.End, task.Priority.Name));
        List.SelectedItem = task;
        Assert.Equal(("Call Ann", "Save"), (Top.Title, Top.ToolbarItems[0].Text));
        Type("Call Bob");
        Tap("Save");
        Assert.Equal((task, "Call Bob", null), (Rows<TodoItem>().Single(), task.Name, List.SelectedItem));
    }

    [Fact]
    public void DateFilterCountsTasksAndNarrowsTheLists()
    {
        StartWithCategory();
        AddTask("Today", DateTime.Today);
        AddTask("Tomorrow", DateTime.Today.AddDays(1));
        AddTask("Someday");
        Back();
        Tap("Filter");
        Assert.Equal("All", ((FilterItem)List.SelectedItem).Filter.Name);
        // The first three filter rows count 3, 1 and 1. Row 0 is All and is preselected.
        Assert.Equal(new[] { 3, 1, 1 }, Rows<FilterItem>().Take(3).Select(row => row.ItemsCount));
        List.SelectedItem = Rows<FilterItem>()[1];
        Tap("OK");
        // Under the Today filter, the main page takes the filter's name as its title, and Work
        // counts only the task starting today.
        Assert.Equal(("Today", 1), (Top.Title, Rows<CategoryItem>().Single().ItemsCount));
        List.SelectedItem = Rows<CategoryItem>()[0];
        Assert.Equal("Today", Rows<TodoItem>().Single().Name);
        Back();
        Tap("Filter");
        List.SelectedItem = Rows<FilterItem>()[0];
        Tap("OK");
        Assert.Equal(3, Rows<CategoryItem>().Single().ItemsCount);
    }

    [Fact]
    public void ThisWeekRunsFromSundayToSaturday()
    {
        // DayOfWeek counts from Sunday as 0, so on a Wednesday this subtracts 3 days.
        DateTime sunday = DateTime.Today.AddDays(-(int)DateTime.Today.DayOfWeek);
        bool ThisWeek(DateTime? start) => TodoService.DateFilters[3].Passes(new TodoItem { Start = start });
        Assert.True(ThisWeek(sunday) && ThisWeek(sunday.AddDays(7).AddTicks(-1)));
        // The week is half-open: its last tick counts but the next Sunday does not, and a task
        // without a start never passes.
        Assert.False(ThisWeek(null) || ThisWeek(sunday.AddTicks(-1)) || ThisWeek(sunday.AddDays(7)));
    }
}
