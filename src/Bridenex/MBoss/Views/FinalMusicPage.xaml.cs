/*
 * Shows the result of a music quiz whose answers arrive through Shell navigation as a JSON list in
 * the Questions query value. Setting Questions parses the list, hands it to the view model, then
 * counts correct answers to fill the score label and pick an advice text. It adds this quiz's
 * score and question count to running totals kept in the application properties and saves them. It
 * then sends those totals online with a platform tag, reporting any failure to App Center instead
 * of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using Bridenex.MBoss.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bridenex.MBoss.Views
{
    [QueryProperty(nameof(Questions), nameof(Questions))]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FinalMusicPage : ContentPage
    {
        private string _questions;

        private int _score;
        private int _total;
        /// <summary>
        /// Starts as an empty list, so Greetings still has something to count if the first
        /// deserialization fails.
        /// </summary>
        private List<FinalMusicAnswer> _listOfAnswer = new List<FinalMusicAnswer>();
        public FinalMusicPage()
        {
            InitializeComponent();
            // The indexer throws if a key is missing, so these localized text keys must already be
            // in the application properties.
            Title = Application.Current.Properties["MainMenuInputTitle"].ToString();
            ToolBarHome.Text = Application.Current.Properties["FinalAppBarHome"].ToString();
        }

        protected override bool OnBackButtonPressed()
        {
            // Playback from the platform audio service is stopped before leaving the page.
            DependencyService.Get<IAudio>().Stop();
            // The continuation only returns the task and observes no result, so navigation errors
            // are neither awaited nor reported. The press is reported as handled so that the
            // default back handling does not navigate as well.
            Shell.Current.GoToAsync("//HomePage").ContinueWith(t =>
            {
                return t;
            }, TaskScheduler.FromCurrentSynchronizationContext());
            return true;
        }
        public string Questions
        {
            get => _questions;
            set
            {
                // Shell passes the query value already unescaped, so it is parsed as JSON as it is.
                // Setting this property is what runs FillPage, the view model update and
                // Greetings, in that order.
                _questions = value;
                OnPropertyChanged();
                FillPage();
                vm.QuestionFull = _listOfAnswer;
                Greetings();
            }

        }

        private void FillPage()
        {
            try
            {
                // On malformed JSON the error is reported and _listOfAnswer keeps its previous
                // value, which starts as the empty list.
                _listOfAnswer = JsonConvert.DeserializeObject<List<FinalMusicAnswer>>(_questions);
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
            }
        }

        private void Greetings()
        {

            int good = _listOfAnswer.Count(x => x.IsCorrect);
            int total = _listOfAnswer.Count();
            _score = good;
            _total = total;
            string advice = string.Empty;
            // With an empty list this is 0/0, which gives NaN, and both comparisons below fail, so
            // the bad advice is chosen.
            float result = (float)good / total;

            // The comparisons are strict: 6/7 ≈ 0.857 gets the top text, 17/20 = 0.85 and 7/10 =
            // 0.70 get the good text, and 2/3 ≈ 0.667 gets the bad one.
            if (result > 0.85f)
            {
                advice = Application.Current.Properties["FinalPageTop"].ToString();
            }
            else if (result > 0.69f)
            {
                advice = Application.Current.Properties["FinalPageGood"].ToString();

            }
            else
            {
                advice = Application.Current.Properties["FinalPageBad"].ToString();
            }

            UserManagement u = new UserManagement();
            // For example, 5 correct of 7 produces the user name, the localized phrase, then "
            // 5/7".
            string scoreStr = u.UserName + Application.Current.Properties["FinalPageYourScore"].ToString() + string.Format(" {0}/{1}", good, total);
            ScoreLabel.Text = scoreStr;
            ScoreAdvice.Text = advice;

            // SaveScoreToDb is async void, so Greetings returns before saving or uploading has
            // finished.
            SaveScoreToDb();
        }

        private async void SaveScoreToDb()
        {
            int scoreToSave = 0;

            // The first quiz stores its own score, and each later quiz adds to the stored sum.
            if (!Application.Current.Properties.ContainsKey("Score"))
            {

                scoreToSave = _score;
            }
            else
            {

                int scoreOld = int.Parse(Application.Current.Properties["Score"].ToString());

                scoreToSave = _score + scoreOld;

            }

            // Score is stored as a string while TotalQuestion is stored as an int, and both are
            // read back through ToString and int.Parse, so either form works.
            Application.Current.Properties["Score"] = scoreToSave.ToString();

            if (!Application.Current.Properties.ContainsKey("TotalQuestion"))
            {
                Application.Current.Properties["TotalQuestion"] = _total;


            }
            else
            {

                int totalOld = int.Parse(Application.Current.Properties["TotalQuestion"].ToString());
                int totalToSave = _total + totalOld;

                Application.Current.Properties["TotalQuestion"] = totalToSave;

            }

            // The totals are saved locally before the upload starts, so they are kept even if the
            // upload fails.
            await Application.Current.SavePropertiesAsync();

            try
            {
                // A mobile-service error is held here and reported after the inner try, while
                // other errors are reported at once, all under the same "sql" tag.
                Microsoft.WindowsAzure.MobileServices.MobileServiceInvalidOperationException ex = null;
                try
                {
                    string osPart = "Unknown";

                    // Any platform other than Android or iOS is sent as "Unknown".
                    if (Device.RuntimePlatform.Equals(Device.Android))
                    {
                        osPart = AppConstantBase.Online_Os_Android;
                    }
                    else if (Device.RuntimePlatform.Equals(Device.iOS))
                    {
                        osPart = AppConstantBase.Online_Os_IOS;
                    }


                    ScoreOnlineManager sm = new ScoreOnlineManager();
                    // The running totals across quizzes are sent: the summed scoreToSave and the
                    // summed TotalQuestion.
                    await sm.UpdateOnlineData(scoreToSave, int.Parse(Application.Current.Properties["TotalQuestion"].ToString()), osPart, Application.Current.Properties["AppName"].ToString());

                }
                catch (Microsoft.WindowsAzure.MobileServices.MobileServiceInvalidOperationException e)
                {

                    ex = e;
                }

                catch (Exception e)
                {

                    Crashes.TrackError(e, new Dictionary<string, string> { { "sql", "Error" }, });
                }

                if (ex != null)
                {
                    Crashes.TrackError(ex, new Dictionary<string, string> { { "sql", "Error" }, });
                }

            }
            catch (Exception e)
            {
                Crashes.TrackError(e, new Dictionary<string, string> { { "sql", "Error" }, });
            }

        }
    }
}
