using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Bridenex.MBoss;
using Bridenex.MBoss.Business;
using Bridenex.MBoss.ViewModels;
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

        public const string Green = "#FF00D521";
        public const string Red = "#FFFF4538";

        public System.Collections.Generic.IList<QuestionFull> Questions =>
            (Page.BindingContext as QuestionMusicViewModel)?.FullQuestion ?? ((QuestionTextViewModel)Page.BindingContext).FullQuestion;

        public static int RightChoice(QuestionFull question) => question.Lines.FindIndex(l => l.SongId == question.ID);

        /// <summary>
        /// The colour of each answer button on a quiz screen, in order.
        /// </summary>
        public string[] Colours => AnswerButtons().Select(m => m.Groups[2].Value).ToArray();

        /// <summary>
        /// Taps answer button 0 to 3 of the quiz screen.
        /// </summary>
        public string Choose(int choice) => Do(AnswerButtons()[choice].Groups[1].Value);

        /// <summary>
        /// The quiz screen's answer buttons: their number, then their colour.
        /// </summary>
        MatchCollection AnswerButtons() => Regex.Matches(Screen, @"^\[(\d+)\] .*\((#\w{8})\)\r?$", RegexOptions.Multiline);

        /// <summary>
        /// The recorded player's one row of the app's online table.
        /// </summary>
        public static async Task<Score> OnlineRow() =>
            Xunit.Assert.Single(await new ScoreOnlineManager().GetScores(AppConstant.Online_appId), r => r.UserGuid == new UserManagement().UserGuid);

        /// <summary>
        /// Taps answer button 0 to 3 twice before the app runs on, as a quick double tap does.
        /// </summary>
        void DoubleTap(int choice)
        {
            var carousel = (CarouselView)(Page.FindByName("Carrousel") ?? Page.FindByName("Carousel"));
            var button = carousel.VisibleViews[0].FindByName<Button>("btn" + (choice + 1));
            button.SendClicked();
            button.SendClicked();
            Do("");
        }

        /// <summary>
        /// Answers the ten questions of the quiz on screen, right where right(i) holds, swiping between them;
        /// the last answer is a double tap.
        /// </summary>
        public void PlayRound(Func<int, bool> right)
        {
            for (var i = 0; i < 10; i++)
            {
                var choice = (RightChoice(Questions[i]) + (right(i) ? 0 : 1)) % 4;
                if (i == 9)
                {
                    DoubleTap(choice);
                }
                else
                {
                    Choose(choice);
                    Xunit.Assert.Equal(right(i) ? Green : Red, Colours[choice]);
                    Do("next");
                }
            }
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
            Environment.SetEnvironmentVariable("DEEZER_API_URL", null);
            Directory.Delete(_folder, true);
        }
    }
}
