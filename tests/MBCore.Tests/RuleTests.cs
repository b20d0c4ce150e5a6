/*
 * Drives the app through a Session, a phone logged in as Alice, to check four things: quiz
 * scoring, the advice bands on result pages, results that cannot be read, and totals kept across
 * results and restarts. It also checks the warnings shown without a network. Tests type commands
 * or tap labelled items, then read the rendered screen, the captured console output, page binding
 * contexts or Application.Current.Properties.
 */
using System.Linq;
using System.Threading.Tasks;
using Bridenex.MBoss.ViewModels;
using Bridenex.MBoss.Views;
using Newtonsoft.Json;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace MBCore.Tests
{
    /// <summary>
    /// The rules the quiz and result jobs rest on, through the phone.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void AQuestionIsScoredOnceAndSwipingBackRestoresThePick()
        {
            using (var s = new Session())
            {
                s.Do("2");
                var question = s.Questions[0];
                // RightChoice is the index in question.Lines whose SongId equals the question's
                // ID.
                var right = Session.RightChoice(question);
                // Never the first button: without the stored pick, swiping back recolours the first.
                var wrong = right == 1 ? 2 : 1;

                // The wrong pick comes first, so the right pick after it must neither turn green
                // nor make the question correct.
                s.Choose(wrong);
                s.Choose(right);
                Assert.Equal(Session.Red, s.Colours[wrong]);
                Assert.NotEqual(Session.Green, s.Colours[right]);
                Assert.False(question.IsCorrectAnswer);

                // Moving to the next question shows no red, so moving back must bring the stored
                // pick's colour back.
                s.Do("next");
                Assert.DoesNotContain(Session.Red, s.Colours);
                s.Do("prev");
                Assert.Equal(Session.Red, s.Colours[wrong]);
            }
        }

        [Theory]
        [InlineData("FinalTextPage?Answers=", 86, "Top score")]
        [InlineData("FinalTextPage?Answers=", 85, "Good score")]
        [InlineData("FinalTextPage?Answers=", 70, "Good score")]
        [InlineData("FinalTextPage?Answers=", 69, "Keep listening")]
        [InlineData("FinalMusicPage?Questions=", 86, "Top score")]
        [InlineData("FinalMusicPage?Questions=", 85, "Good score")]
        [InlineData("FinalMusicPage?Questions=", 70, "Good score")]
        [InlineData("FinalMusicPage?Questions=", 69, "Keep listening")]
        public void AdviceBandsHaveStrictBounds(string route, int right, string advice)
        {
            using (var s = new Session())
            {
                // The first right answers of 100 are correct, so the score reads right/100. The
                // cases sit at each band's edges: 86 is top, 85 and 70 are good, 69 is below.
                var answers = Enumerable.Range(0, 100).Select(i => new { IsCorrect = i < right, SongName = "Song", DisplayArtist = "Artist" });
                // The navigation is not awaited; the empty command after it captures the screen it
                // leads to.
                Shell.Current.GoToAsync(route + JsonConvert.SerializeObject(answers));
                s.Do("");

                Assert.Contains($"Alice, your score: {right}/100", s.Screen);
                Assert.Contains(advice, s.Screen);
            }
        }

        [Theory]
        [InlineData("FinalTextPage?Answers=")]
        [InlineData("FinalMusicPage?Questions=")]
        public void AResultThatCannotBeReadShowsNoAnswers(string route)
        {
            using (var s = new Session())
            {
                // A payload that is not JSON must give an empty result, 0/0, and no error.
                Shell.Current.GoToAsync(route + "not-json");
                s.Do("");

                Assert.Contains("Alice, your score: 0/0", s.Screen);
            }
        }

        [Fact]
        public async Task TotalsAddUpAcrossResultsAndTheOnlineRowIsUpdated()
        {
            using (var s = new Session())
            {
                s.Do("2");
                // Quiz 2 is answered all right (10/10) and quiz 1 has its first four right (4/10),
                // so the totals are 14 of 20. PlayRound gets a wrong answer by taking the next
                // button, mod 4.
                s.PlayRound(i => true);
                s.Tap("toolbar: Home");
                s.Do("1");
                s.PlayRound(i => i < 4);

                // Score is kept as a string and TotalQuestion as an int.
                Assert.Equal("14", Application.Current.Properties["Score"]);
                Assert.Equal(20, Application.Current.Properties["TotalQuestion"]);
                var row = await Session.OnlineRow();
                Assert.Equal((14, 20), (row.ScoreValue, row.TotalQuestion));

                // A new Phone on the same data folder must read the totals back from storage.
                s.Restart();
                Assert.Equal("14", Application.Current.Properties["Score"]);
                Assert.Equal(20, Application.Current.Properties["TotalQuestion"]);
            }
        }

        [Fact]
        public void WithoutNetworkTheMusicQuizAndTheScorePageWarn()
        {
            using (var s = new Session())
            {
                Connectivity.NetworkAccess = NetworkAccess.None;
                // Opening quiz 1 without a network must warn and stay on HomePage.
                s.Do("1");
                Assert.Contains("alert: Warning: An Internet connection is needed for this page.", s.Output);
                Assert.IsType<HomePage>(s.Page);

                s.Do("menu");
                s.Tap("Score");
                // The split count minus one is the number of warnings; the Score page adds the
                // second.
                Assert.Equal(2, s.Output.Split("alert: Warning: An Internet connection").Length - 1);
                Assert.Empty(((ScoreViewModel)s.Page.BindingContext).TotalScoreList);
            }
        }
    }
}
