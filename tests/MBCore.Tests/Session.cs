using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ConsoleHost;
using Xamarin.Essentials;
using Xamarin.Forms;

// Xamarin.Forms keeps static state (Application.Current, DependencyService, routes).
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MBCore.Tests
{
    /// <summary>
    /// One phone with its own data folder; what the app prints is captured.
    /// </summary>
    sealed class Session : IDisposable
    {
        readonly TextWriter _console = Console.Out;
        readonly StringWriter _output = new StringWriter();
        readonly string _folder = Directory.CreateTempSubdirectory("mboss").FullName;

        public Session(string user = "Alice")
        {
            Console.SetOut(_output);
            Connectivity.NetworkAccess = NetworkAccess.Internet;
            Phone = new Phone(_folder);
            Screen = Phone.Render();
            if (user != null)
            {
                Do("1 " + user);
                Tap("Login");
            }
        }

        public Phone Phone { get; private set; }

        public string Screen { get; private set; }

        public string Output => _output.ToString();

        public Page Page => Phone.CurrentPage;

        public T Model<T>() => (T)Page.BindingContext;

        public string Do(string command) => Screen = Phone.Do(command);

        /// <summary>
        /// Taps the first numbered thing on screen whose text starts with the given text.
        /// </summary>
        public string Tap(string text)
        {
            var match = Regex.Matches(Screen, @"^\[(\d+)\] (.*)$", RegexOptions.Multiline).First(m => m.Groups[2].Value.StartsWith(text));
            return Do(match.Groups[1].Value);
        }

        public void Restart()
        {
            Phone = new Phone(_folder);
            Screen = Phone.Render();
        }

        public void Dispose()
        {
            Console.SetOut(_console);
            Connectivity.NetworkAccess = NetworkAccess.Internet;
            Directory.Delete(_folder, true);
        }
    }
}
