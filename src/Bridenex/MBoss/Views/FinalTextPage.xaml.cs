/*
 * Shows the result screen after a quiz, fed by a JSON list of answers that Shell passes as the
 * Answers query value. Setting Answers parses the list, hands it to the view model, then scores
 * it: the correct-answer ratio picks an advice text and background, and the score line is filled
 * in. Scoring ends by adding this run to the running totals kept in Application properties, saving
 * them, and then sending those totals online, with any failure reported to App Center instead of
 * thrown.
 */
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Bridenex.MBoss.ViewModels;
using System.Collections.Generic;
using System.Linq;
using System;
using Microsoft.AppCenter.Crashes;
using System.Threading.Tasks;
using Microsoft.WindowsAzure.MobileServices;

namespace Bridenex.MBoss.Views
{
    [QueryProperty(nameof(Answers), nameof(Answers))]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FinalTextPage : ContentPage
    {
        /// <summary>
        /// Query value as Shell passes it, already unescaped; the JSON source for _answersFull.
        /// </summary>
        string _answers;
        /// <summary>
        /// Results of the latest Greetings call, read afterwards by SaveScoreToDb when it adds to
        /// the stored totals.
        /// </summary>
        int _score;
        int _total;

        /// <summary>
        /// Stays empty when the JSON cannot be parsed, so Greetings then counts no answers.
        /// </summary>
        public List<FinalAnswer> _answersFull = new List<FinalAnswer>();
        /// <summary>
        /// Title and button text come from localized strings in Application properties; a missing
        /// key makes the dictionary indexer throw here.
        /// </summary>
        public FinalTextPage()
        {
            
            InitializeComponent();            
            this.Title = Application.Current.Properties["MainMenuInputTitle"].ToString();
            homeButton.Text = Application.Current.Properties["FinalAppBarHome"].ToString();

        }
        protected override bool OnBackButtonPressed()
        {
            // Navigation home is started without being awaited, and the press is reported as
            // handled so that the default back handling does not navigate as well.
            Shell.Current.GoToAsync("//HomePage").ContinueWith((t) =>
            {
                return t;
            }, TaskScheduler.FromCurrentSynchronizationContext());
            return true;
        }

        /// <summary>
        /// The setter order matters: FillPage must fill _answersFull before the view model and
        /// Greetings read it.
        /// </summary>
        public string Answers
        {
            get { return _answers; }
            set
            {
                // Shell passes query values already unescaped, so the JSON is parsed as it is.
                _answers = value;
                OnPropertyChanged();
                FillPage();
                vm.Answer = _answersFull;
                Greetings();
            }
        }

        void FillPage()
        {
            try
            {
                // On a parse failure the exception is only tracked, and _answersFull keeps its
                // previous contents.
                _answersFull = JsonConvert.DeserializeObject<List<FinalAnswer>>(_answers);               
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);              
            }
        }
        void Greetings()
        {
            var ok = _answersFull.Count(x => x.IsCorrect == true);
            var total = _answersFull.Count;

            _score = ok;
            _total = total;


            string advice = string.Empty;
            // The ratio picks the tier: 9 of 10 gives 0.9, above 0.85, so top; 7 of 10 gives 0.7,
            // above 0.69, so good; 69 of 100 is not above 0.69, so bad. With no answers, 0/0 is
            // NaN, both comparisons fail, and the bad tier is used.
            var result = (float)ok / total;
            if (result > 0.85f)
            {
                advice = Application.Current.Properties["FinalPageTop"].ToString();
                BackgroundImageSource = "boobacontent.jpg";
            }
            else if (result > 0.69f)
            {
                advice = Application.Current.Properties["FinalPageGood"].ToString();
                BackgroundImageSource = "bg04.jpg";
            }
            else
            {
                advice = Application.Current.Properties["FinalPageBad"].ToString();
                BackgroundImageSource = "bg03.jpg";
            }
            UserManagement manager = new UserManagement();
            // The localized score text sits between the user name and " ok/total", for example "
            // 7/10".
            string yourScore = manager.UserName + Application.Current.Properties["FinalPageYourScore"].ToString() 
                + String.Format(" {0}/{1}", ok, total);
            ScoreLabel.Text = yourScore;
            ScoreAdvice.Text = advice;
            // Not awaited, because SaveScoreToDb is async void; the page text is already set
            // before saving starts.
            SaveScoreToDb();

        }

        async void SaveScoreToDb()
        {

            // Adds this run to the stored running total: a stored "12" and a score of 3 give "15".
            // Score is stored as a string, while TotalQuestion is stored as an int; both are read
            // back through ToString and int.Parse.
            int scoreToSave = 0;
            if (!Application.Current.Properties.ContainsKey("Score"))
            {
                scoreToSave = _score;

            }
            else
            {
                var score = int.Parse(Application.Current.Properties["Score"].ToString());
                scoreToSave = _score + score;

            }
            Application.Current.Properties["Score"] = scoreToSave.ToString();
            if (!Application.Current.Properties.ContainsKey("TotalQuestion"))
            {
                Application.Current.Properties["TotalQuestion"] = _total;

            }
            else
            {
                var totalOld = int.Parse(Application.Current.Properties["TotalQuestion"].ToString());
                var total = totalOld + _total;
                Application.Current.Properties["TotalQuestion"] = total;

            }

            // Local totals are persisted before the upload, so they are kept even if the online
            // call fails.
            await Application.Current.SavePropertiesAsync();

            try
            {
                MobileServiceInvalidOperationException exception = null;
                try
                {
                    string devicePlatform = "Unknown";
                    // Platforms other than Android and iOS are sent as "Unknown".
                    if (Device.RuntimePlatform.Equals(Device.Android))
                    {
                        devicePlatform = AppConstantBase.Online_Os_Android;
                    }
                    else if (Device.RuntimePlatform.Equals(Device.iOS))
                    {
                        devicePlatform = AppConstantBase.Online_Os_IOS;
                    }


                    ScoreOnlineManager manager = new ScoreOnlineManager();
                    // Sends the cumulative score and the cumulative question count.
                    await manager.UpdateOnlineData(scoreToSave, int.Parse(Application.Current.Properties["TotalQuestion"].ToString()), devicePlatform,
                        Application.Current.Properties["AppName"].ToString());
                }
                catch (MobileServiceInvalidOperationException ex)
                {
                    // Kept here and tracked in the finally block below.
                    exception = ex;
                }
                catch (Exception ex)
                {
                    // Any other failure from the upload is tracked under the same property, so
                    // both kinds can be filtered together.
                    var properties = new Dictionary<string, string> {
                { "FinalPageText", "Azure" }
                    };
                    Crashes.TrackError(ex, properties);
                }
                finally
                {
                    // A MobileServiceInvalidOperationException kept by the catch above is tracked
                    // here, once.
                    if (exception != null)
                    {
                        var properties = new Dictionary<string, string> {
                { "FinalPageText", "Azure" }
                    };
                        Crashes.TrackError(exception, properties);

                    }

                }
            }
            catch (Exception ex)
            {
                // Catches anything thrown by the tracking code itself, so the async void method
                // does not raise an unhandled exception.
                var properties = new Dictionary<string, string> {
                { "FinalPageText", "Azure" }
                    };
                Crashes.TrackError(ex, properties);

            }           

        }
    }
}
