// Stand-in for the phone platform (Android) that loads the app: it does what Forms.Init and the
// renderers would, and answers the app's dialogs from a queue. Main starts the app and prints the
// navigation stack.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using TodoApp;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PhoneHost
{
    public class Host : IPlatformServices, ISystemResourcesProvider
    {
        // The answers to the next dialogs, as a person gives them: true or false to an alert, text to a prompt.
        public static readonly Queue<object> Answers = new();
        // All the host printed: alerts, prompts and opened links.
        public static readonly List<string> Log = new();

        static Host()
        {
            Device.PlatformServices = new Host();
            DependencyService.Register<ISystemResourcesProvider, Host>();
            MessagingCenter.Subscribe<Page, AlertArguments>(Log, Page.AlertSignalName, (_, alert) =>
            {
                Print($"alert {alert.Title}: {alert.Message}");
                alert.SetResult(Answers.TryDequeue(out var answer) && (bool)answer);
            });
            MessagingCenter.Subscribe<Page, PromptArguments>(Log, Page.PromptSignalName, (_, prompt) =>
            {
                Print($"prompt {prompt.Title}: {prompt.Message}");
                prompt.SetResult(Answers.TryDequeue(out var answer) ? (string)answer : null);
            });
        }

        public static App Start()
        {
            var app = new App();
            app.DescendantAdded += (_, e) => (e.Element as Page)?.IsPlatformEnabled = true;
            foreach (var page in app.MainPage.Navigation.NavigationStack.Append(app.MainPage)) page.IsPlatformEnabled = true;
            return app;
        }

        static void Main()
        {
            foreach (var page in Start().MainPage.Navigation.NavigationStack) Console.WriteLine($"{page.GetType().Name} {page.Title}");
        }

        static void Print(string line)
        {
            Console.WriteLine(line);
            Log.Add(line);
        }

        public bool IsInvokeRequired => false;
        public string RuntimePlatform => Device.Android;
        public OSAppTheme RequestedTheme => OSAppTheme.Light;
        public void BeginInvokeOnMainThread(Action action) => action();
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => new double[] { 14, 10, 14, 17, 22, 16, 96, 24, 16, 12 }[(int)size];
        public Color GetNamedColor(string name) => Color.Default;
        public void OpenUriAction(Uri uri) => Print($"open {uri}");
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();

        // Nothing here draws, times, downloads or stores.
        public Ticker CreateTicker() => throw new NotSupportedException();
        public string GetHash(string input) => throw new NotSupportedException();
        public string GetMD5Hash(string input) => throw new NotSupportedException();
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
        public void QuitApplication() => throw new NotSupportedException();
        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
    }
}
