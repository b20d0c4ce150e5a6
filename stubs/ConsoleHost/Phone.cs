// Stand-in for the phone (no Android or iOS here): it creates the real App as the platform does,
// sends its life cycle, answers alerts, and turns typed commands into taps, swipes and key presses.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Bridenex.MBoss;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ConsoleHost
{
    public sealed partial class Phone
    {
        /// <summary>
        /// Environment variable naming the folder that keeps Application.Properties across starts.
        /// </summary>
        public const string DataFolderSetting = "MBOSS_DATA_DIR";

        static readonly object AlertSubscriber = new object();

        readonly MainLoop _loop = new MainLoop();
        Page _shown;

        static Phone()
        {
            // A renderer sends DisplayAlert through MessagingCenter: print it and accept it.
            MessagingCenter.Subscribe<Page, AlertArguments>(AlertSubscriber, Page.AlertSignalName, (page, alert) =>
            {
                Console.WriteLine($"alert: {alert.Title}: {alert.Message} [{alert.Accept ?? alert.Cancel}]");
                alert.SetResult(true);
            });
        }

        public Phone(string dataFolder = null)
        {
            dataFolder = dataFolder
                ?? Environment.GetEnvironmentVariable(DataFolderSetting)
                ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MBoss");
            SynchronizationContext.SetSynchronizationContext(_loop);
            Device.PlatformServices = new PlatformServices(_loop, dataFolder);
            Device.Info = new ConsoleDeviceInfo();
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(new SystemResources());
            DependencyService.RegisterSingleton<IDeserializer>(new PropertiesFile(dataFolder));
            DependencyService.RegisterSingleton<IAudio>(Audio);

            App = new App();
            App.MainPage.IsPlatformEnabled = true;
            App.SendStart();
            App.MainPage.SendAppearing();
            Settle();
        }

        public App App { get; }

        public ConsoleAudio Audio { get; } = new ConsoleAudio();

        Shell Shell => (Shell)App.MainPage;

        /// <summary>
        /// The page on screen; as a renderer does, the current ShellContent's page is made when shown.
        /// </summary>
        public Page CurrentPage
        {
            get
            {
                ((IShellContentController)Shell.CurrentItem?.CurrentItem?.CurrentItem)?.GetOrCreateContent();
                return Shell.CurrentPage;
            }
        }

        /// <summary>
        /// Runs one typed command and returns the screen that follows it; an empty one only shows
        /// the screen again.
        /// </summary>
        public string Do(string command)
        {
            var words = command.Trim().Split(' ', 2);
            switch (words[0])
            {
                case "menu":
                    _flyoutOpen = true;
                    if (words.Length > 1)
                    {
                        Render();
                        Act(words[1]);
                    }
                    break;
                case "next":
                case "prev":
                    Swipe(words[0] == "next" ? 1 : -1);
                    break;
                case "back":
                    Shell.SendBackButtonPressed();
                    break;
                default:
                    Act(command.Trim());
                    break;
            }
            Settle();
            return Render();
        }

        void Act(string command)
        {
            var words = command.Split(' ', 2);
            if (command.Length == 0)
            {
                return;
            }
            if (!int.TryParse(words[0], out var number) || number < 1 || number > _actions.Count)
            {
                Console.WriteLine("no such command: " + command);
                return;
            }
            _flyoutOpen = false;
            var action = _actions[number - 1];
            if (action.Entry != null)
            {
                action.Entry.Text = words.Length > 1 ? words[1] : string.Empty;
            }
            else
            {
                action.Tap();
            }
        }

        /// <summary>
        /// Runs the app's work; between its steps, as a renderer does, the page coming on screen is
        /// platform-enabled and gets Appearing, the one it replaces Disappearing.
        /// </summary>
        void Settle()
        {
            do
            {
                while (CurrentPage != _shown)
                {
                    _shown?.SendDisappearing();
                    _shown = CurrentPage;
                    _shown.IsPlatformEnabled = true;
                    _shown.SendAppearing();
                }
            }
            while (_loop.RunNext());
        }

        void Swipe(int step)
        {
            var items = _carousel?.ItemsSource?.Cast<object>().ToList();
            var index = items?.IndexOf(_carousel.CurrentItem) + step;
            if (index >= 0 && index < items.Count)
            {
                ShowCarouselItem(_carousel, items, index.Value);
            }
        }

        void ShowCarouselItem(CarouselView carousel, System.Collections.Generic.List<object> items, int index)
        {
            // As a platform does: the item's view stands in VisibleViews before the item is current.
            carousel.VisibleViews.Clear();
            carousel.VisibleViews.Add((View)CreateItem(carousel.ItemTemplate, items[index], carousel));
            carousel.Position = index;
            carousel.CurrentItem = items[index];
        }
    }
}
