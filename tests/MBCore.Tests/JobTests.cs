/*
 * Drives the app end to end, one Session per test, typing and tapping as a user would and then
 * checking the current page type, the rendered screen text, the captured output and the stored
 * application properties. Tests that play previews start a MusicApiServer on a free port and set
 * DEEZER_API_URL to its address before the quiz opens. Scores sent online go into the
 * MobileServiceClient table of Score items and are read back through Session.OnlineRow. The same
 * table is filled directly when a test needs rows that the app only reads.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Bridenex.MBoss;
using Bridenex.MBoss.Business;
using Bridenex.MBoss.Service;
using Bridenex.MBoss.ViewModels;
using Bridenex.MBoss.Views;
using DeezerServer;
using Microsoft.WindowsAzure.MobileServices;
using Xamarin.Forms;
using Xunit;

namespace MBCore.Tests
{
    /// <summary>
    /// One test a job, each through the start program's phone as a user acts.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// With no user, start-up must still load the text resources and register the CSV stores,
        /// but it must stop at the login page.
        /// </summary>
        [Fact]
        public void StartLoadsTextsAndStoresAndShowsLogin()
        {
            using (var s = new Session(user: null))
            {
                Assert.IsType<LoginPage>(s.Page);
                // The login page shows its name field as item [1], which the next test fills with
                // "1 Bob".
                Assert.Contains("[1] entry: ", s.Screen);
                Assert.Equal("Rules", Application.Current.Properties["RulesTitre"]);
                Assert.Equal("plbooba", Application.Current.Properties["AppName"]);
                // Start-up registers the CSV stores with DependencyService, not the mock ones that
                // LibraryTests also covers.
                Assert.IsType<CSVMusicBossDataStore>(DependencyService.Get<IMusicBossDataStore>());
                Assert.IsType<CSVPunchlineDataStore>(DependencyService.Get<IPunchLineDataSource>());
            }
        }

        /// <summary>
        /// Login must store the name, so that a restart goes straight to the home page and the menu
        /// offers no login entry.
        /// </summary>
        [Fact]
        public void LoginRecordsTheUserOpensHomeAndIsNotAskedAgain()
        {
            using (var s = new Session(user: null))
            {
                s.Do("1 Bob");
                s.Tap("Login");

                Assert.IsType<HomePage>(s.Page);
                Assert.Contains("Music quiz", s.Screen);
                Assert.Contains("Lyrics quiz", s.Screen);
                Assert.Equal("Bob", new UserManagement().UserName);

                s.Restart();
                Assert.IsType<HomePage>(s.Page);
                Assert.DoesNotContain("Login", s.Do("menu"));
            }
        }

        /// <summary>
        /// The default session has a user already logged in, named Alice according to the result
        /// pages, so it starts on the home page with its two quiz cards.
        /// </summary>
        [Fact]
        public void HomeCardsOpenTheirQuiz()
        {
            using (var s = new Session())
            {
                s.Do("1");
                Assert.IsType<QuestionMusicPage>(s.Page);
                s.Do("back");
                Assert.IsType<HomePage>(s.Page);
                s.Do("2");
                Assert.IsType<QuestionTextPage>(s.Page);

                // The game name is read up to the last two fields, so it may hold a hyphen.
                Shell.Current.GoToAsync("QuestionMusicPage?GameData=pl-booba-true-0");
                // After navigating by route, the route's game data must still produce a level 0
                // music round, which has ten questions.
                s.Do("");
                Assert.IsType<QuestionMusicPage>(s.Page);
                Assert.Equal(10, s.Questions.Count);
            }
        }

        /// <summary>
        /// The predicate answers the first seven of the ten questions correctly (indexes 0 to 6),
        /// so the result reads 7/10.
        /// </summary>
        [Fact]
        public void MusicQuizColoursEachAnswerAndTheLastOpensTheResult()
        {
            using (var s = new Session())
            {
                s.Do("1");
                Assert.Equal(10, s.Questions.Count);
                s.PlayRound(i => i < 7);

                Assert.IsType<FinalMusicPage>(s.Page);
                // The result page must replace the question page, not sit on top of it, so the
                // stack holds exactly one FinalMusicPage.
                Assert.Single(Shell.Current.Navigation.NavigationStack, p => p is FinalMusicPage);
                Assert.Contains("Alice, your score: 7/10", s.Screen);
            }
        }

        /// <summary>
        /// The server answers each track with a preview address of the form
        /// {BaseUrl}/preview/{id}.mp3, so the played address shows which question's track was
        /// fetched.
        /// </summary>
        [Fact]
        public void PlayOnAMusicQuestionPlaysItsPreviewAndStopStops()
        {
            var server = new MusicApiServer(0);
            Environment.SetEnvironmentVariable("DEEZER_API_URL", server.BaseUrl);
            using (var s = new Session())
            {
                s.Do("1");
                s.Tap("(play-96.png)");
                Assert.Equal($"{server.BaseUrl}/preview/{s.Questions[0].ID}.mp3", s.Phone.Audio.LastPlayed);
                s.Tap("(stop-96.png)");
                Assert.False(s.Phone.Audio.IsPlaying);

                // Once the server is closed, the track request fails: the app must show the
                // unavailable-song alert and must not start playing.
                server.Dispose();
                s.Tap("(play-96.png)");
                Assert.Contains("alert: Warning: This song is not available.", s.Output);
                Assert.False(s.Phone.Audio.IsPlaying);
            }
        }

        [Fact]
        public async Task MusicResultSavesTotalsSendsTheScoreAndPlaysItsCards()
        {
            using (var server = new MusicApiServer(0))
            using (var s = new Session())
            {
                // The variable is set after the session exists but before the quiz opens, and that
                // is early enough for the preview lookups.
                Environment.SetEnvironmentVariable("DEEZER_API_URL", server.BaseUrl);
                s.Do("1");
                // A name with the characters a query gives meaning to reaches the result as it is.
                var song = s.Questions[0].SongName += " & #1 100% %41";
                // Only question 0 is answered wrongly, so the score is 9 of 10 and gets the
                // top-score message.
                s.PlayRound(i => i > 0);

                Assert.Contains("Alice, your score: 9/10", s.Screen);
                Assert.Contains("Top score, you are a true fan!", s.Screen);
                // The score is stored as the string "9", while the total is stored as the integer
                // 10.
                Assert.Equal("9", Application.Current.Properties["Score"]);
                Assert.Equal(10, Application.Current.Properties["TotalQuestion"]);
                var row = await Session.OnlineRow();
                Assert.Equal(("Alice", 9, 10, "Unknown"), (row.UserName, row.ScoreValue, row.TotalQuestion, row.Os));

                // The first card must keep the song name with its &, #, % and %41 exactly as set,
                // so it is not decoded again on the way to the result page.
                var cards = ((FinaleMusicViewModel)s.Page.BindingContext).QuestionFull;
                Assert.Equal(10, cards.Count);
                Assert.Equal(song, cards[0].SongName);
                s.Tap("(playbuttonWhite200.png)");
                Assert.Equal($"{server.BaseUrl}/preview/{cards[0].SongId}.mp3", s.Phone.Audio.LastPlayed);
                // Leaving through the toolbar's Home must also stop the preview that the card
                // started.
                s.Tap("toolbar: Home");
                Assert.False(s.Phone.Audio.IsPlaying);
                Assert.IsType<HomePage>(s.Page);
            }
        }

        /// <summary>
        /// Indexes 0, 2, 4, 6 and 8 are answered correctly, five of ten, so the result reads 5/10.
        /// </summary>
        [Fact]
        public void LyricsQuizColoursEachAnswerAndTheLastOpensTheResult()
        {
            using (var s = new Session())
            {
                s.Do("2");
                Assert.Equal(10, s.Questions.Count);
                s.PlayRound(i => i % 2 == 0);

                Assert.IsType<FinalTextPage>(s.Page);
                Assert.Single(Shell.Current.Navigation.NavigationStack, p => p is FinalTextPage);
                Assert.Contains("Alice, your score: 5/10", s.Screen);
            }
        }

        [Fact]
        public async Task LyricsResultShowsEachAnswerAndSavesAndSendsTheScore()
        {
            using (var s = new Session())
            {
                s.Do("2");
                s.Questions[0].Answer += " & #1 100% %41";
                var songs = s.Questions.Select(q => q.Answer).ToList();
                // Seven correct answers out of ten give the "Good score" message, not the top one
                // that 9/10 gets in the music test.
                s.PlayRound(i => i < 7);

                Assert.Contains("Good score, you know your classics.", s.Screen);
                Assert.All(songs, song => Assert.Contains(song, s.Screen));
                Assert.Equal(10, ((FinaleTextViewModel)s.Page.BindingContext).Answer.Count);
                Assert.Equal("7", Application.Current.Properties["Score"]);
                Assert.Equal(10, Application.Current.Properties["TotalQuestion"]);
                var row = await Session.OnlineRow();
                Assert.Equal((7, 10), (row.ScoreValue, row.TotalQuestion));
            }
        }

        /// <summary>
        /// The three rows go straight into the shared Score table. The row from another app has the
        /// highest score but must not be listed.
        /// </summary>
        [Fact]
        public async Task ScorePageShowsTheTotalsAndTheAppsTableBestFirst()
        {
            using (var s = new Session())
            {
                var table = new MobileServiceClient(AppConstant.Online_Url).GetTable<Score>();
                await table.InsertAsync(new Score { UserName = "Low", ScoreValue = 900001, TotalQuestion = 10, AppId = "plbooba" });
                await table.InsertAsync(new Score { UserName = "High", ScoreValue = 900002, TotalQuestion = 20, AppId = "plbooba" });
                await table.InsertAsync(new Score { UserName = "Elsewhere", ScoreValue = 900003, TotalQuestion = 10, AppId = "otherapp" });
                Application.Current.Properties["Score"] = "7";
                Application.Current.Properties["TotalQuestion"] = 10;

                s.Do("menu");
                s.Tap("Score");

                Assert.Contains("Alice 7/10", s.Screen);
                // Both rows must appear, with High (900002) before Low (900001), which shows the
                // list is ordered by score, highest first.
                Assert.InRange(s.Screen.IndexOf("High | 900002 | 20"), 0, s.Screen.IndexOf("Low | 900001 | 10"));
                Assert.DoesNotContain("Elsewhere", s.Screen);
                Assert.DoesNotContain("Loading...", s.Screen);
            }
        }

        /// <summary>
        /// The Web and Flaticon links go through Browser.OpenAsync, which writes the opened address
        /// to the output.
        /// </summary>
        [Fact]
        public void AboutPageShowsItsTextsAndOpensItsLinks()
        {
            using (var s = new Session())
            {
                s.Do("menu");
                s.Tap("About");

                Assert.Contains("PL Booba", s.Screen);
                Assert.Contains("Version: ", s.Screen);
                Assert.Contains("Icons made by Freepik from www.flaticon.com", s.Screen);
                s.Tap("Web");
                s.Tap("Flaticon");
                Assert.Contains("browser opens http://www.author-site.example/", s.Output);
                Assert.Contains("browser opens https://www.flaticon.com/", s.Output);
            }
        }

        /// <summary>
        /// The multiline anchors require each rule to stand alone on its own line, and \r? still
        /// allows Windows line endings.
        /// </summary>
        [Fact]
        public void RulesPageShowsOneRuleALine()
        {
            using (var s = new Session())
            {
                s.Do("menu");
                s.Tap("About");
                s.Tap("tab: Rule");

                Assert.Matches(new Regex(@"^Each round has ten questions\.\r?$", RegexOptions.Multiline), s.Screen);
                Assert.Matches(new Regex(@"^Swipe to go to the next question\.\r?$", RegexOptions.Multiline), s.Screen);
                Assert.Contains("The music quiz plays song previews", s.Screen);
            }
        }

        [Fact]
        public void OtherAppsPageListsEightAppsAndOpensTheTappedOne()
        {
            using (var s = new Session())
            {
                s.Do("menu");
                s.Tap("Other apps");

                // Counts lines that start with a numbered item such as "[3] ". The page must show
                // exactly eight of them.
                Assert.Equal(8, Regex.Matches(s.Screen, @"^\[\d+\] ", RegexOptions.Multiline).Count);
                s.Tap("PL MJJ");
                // Each tap must launch the store search again. The split count minus one counts
                // how often the address appears, and the space in the app name becomes %20.
                s.Tap("PL MJJ");
                Assert.Equal(2, s.Output.Split("launcher opens https://play.google.com/store/search?c=apps&q=PL%20MJJ").Length - 1);
            }
        }

        /// <summary>
        /// Tapping the support address in the flyout header must launch a mailto: link through
        /// Launcher.
        /// </summary>
        [Fact]
        public void FlyoutHeaderMailAddressOpensAMailLink()
        {
            using (var s = new Session())
            {
                s.Do("menu");
                s.Tap("support@app.example");

                Assert.Contains("launcher opens mailto:support@app.example", s.Output);
            }
        }
    }
}
