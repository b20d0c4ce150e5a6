/*
 * Runs a music quiz: a route query builds the view model, the user answers each carousel question
 * by tapping one of four buttons, and the tap that answers the last question sends every result to
 * the final page. Taps and carousel moves both find the visible item's four buttons through
 * GetButtons. Process records each answer on its QuestionFull object, which is the shared state
 * used to recolour the buttons when the carousel returns to that question. Audio stops on back
 * navigation and before the results page opens. Without full internet access the page shows an
 * alert and goes home.
 */
using Newtonsoft.Json;
using Bridenex.MBoss.Business;
using Bridenex.MBoss.Service;
using Bridenex.MBoss.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bridenex.MBoss.Views
{
    [QueryProperty(nameof(GameData), nameof(GameData))]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class QuestionMusicPage : ContentPage
    {
        private string _gameName;
        private ObservableCollection<QuestionFull> _questionFull;
        public string GameData
        {
            get => _gameName;
            set
            {
                // The query value arrives escaped; once unescaped it holds
                // "name-hasImages-lineCount" separated by '-'. For example, "Rock-true-4" gives
                // name "Rock", hasImages true and lineCount 4. The last two fields are read from the
                // end, so a name may contain '-', and lineCount must fit in 0 to 255.
                _gameName = Uri.UnescapeDataString(value);

                string[] properties = _gameName.Split('-');

                string name = string.Join("-", properties, 0, properties.Length - 2);
                // bool.Parse accepts only "true" or "false" in any letter case and throws
                // otherwise. With exactly two fields, the Join above takes zero elements and the
                // name comes out empty.
                bool hasImages = bool.Parse(properties[properties.Length - 2]);
                byte lineCount = byte.Parse(properties[properties.Length - 1]);

                OnPropertyChanged();
                // Every assignment builds a fresh view model, which replaces any earlier binding
                // context together with its answers.
                BindingContext = new QuestionMusicViewModel(name, hasImages, lineCount);
            }
        }

        public QuestionMusicPage()
        {
            InitializeComponent();

            // Properties is a dictionary, so a missing key throws here, while the page is being
            // constructed.
            Title = Xamarin.Forms.Application.Current.Properties["MainMenuInputTitle"].ToString();
        }
        /// <summary>
        /// Copies each question into a FinalMusicAnswer in collection order, so the results keep
        /// the carousel order. OnBtnClick calls it without awaiting it.
        /// </summary>
        private async void GoToFinal()
        {
            QuestionMusicViewModel view = (QuestionMusicViewModel)BindingContext;
            _questionFull = view.FullQuestion;

            var items = new List<FinalMusicAnswer>();

            foreach (QuestionFull item in _questionFull)
            {
                var answer = new FinalMusicAnswer()
                {
                    DisplayArtist = item.DisplayArtist,
                    ImageUrl = item.ImageUrl,
                    IsCorrect = item.IsCorrectAnswer,
                    SongName = item.SongName,
                    SongId = item.ID
                };
                items.Add(answer);
            }
            // The answers travel as JSON inside the route query, URI-escaped here.
            string navigation = JsonConvert.SerializeObject(items);

            await Shell.Current.GoToAsync($"FinalMusicPage?Questions={Uri.EscapeDataString(navigation)}");
        }

        protected override bool OnBackButtonPressed()
        {
            DependencyService.Get<IAudio>().Stop();
            // The base result is returned, so the default back navigation still happens after
            // playback stops.
            return base.OnBackButtonPressed();
        }

        protected async override void OnAppearing()
        {
            base.OnAppearing();

            // Runs on every appearance. Any access level other than full Internet, including a
            // constrained connection, sends the user home.
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                string NetMessage = Xamarin.Forms.Application.Current.Properties["RulesWarning"].ToString();
                string NetRuleMessage = Xamarin.Forms.Application.Current.Properties["InternetMessage"].ToString();

                await DisplayAlert(NetMessage, NetRuleMessage, "Ok");
                await Shell.Current.GoToAsync("//HomePage");
            }
        }
        private void OnBtnClick(object sender, EventArgs e)
        {
            var (firstBtn, secondBtn, thirdBtn, fourthBtn) = GetButtons();
            Button CurrentButton = (Button)sender;

            QuestionFull question = (QuestionFull)CurrentButton.BindingContext;
            // This is read before Process sets IsAnswered. It lets the check below tell the
            // answering tap apart from taps on a question that was already answered.
            bool wasAnswered = question.IsAnswered;

            // The button's position gives the index into data.Lines: btn1 maps to 0 and btn4 maps
            // to 3. A sender matching none of the four records nothing.
            if (CurrentButton.Equals(firstBtn))
                Process(question, 0, firstBtn);
            else if (CurrentButton.Equals(secondBtn))
                Process(question, 1, secondBtn);
            else if (CurrentButton.Equals(thirdBtn))
                Process(question, 2, thirdBtn);
            else if (CurrentButton.Equals(fourthBtn))
                Process(question, 3, fourthBtn);

            var vw = (QuestionMusicViewModel)BindingContext;

            // Once every question is answered, audio stops and the results page opens, on the tap
            // that answered the last question only.
            var count = vw.FullQuestion.Count(x => x.IsAnswered);
            var maxCount = vw.FullQuestion.Count();
            if (count == maxCount && !wasAnswered)
            {
                DependencyService.Get<IAudio>().Stop();
                GoToFinal();
            }

        }
        /// <summary>
        /// Each question is answered once, and later taps return early without changing any colour.
        /// For example, tapping index 2 is correct only when Lines[2].SongId equals the question's
        /// ID. BtnIndex is stored so that Carrousel_CurrentItemChanged can restore the colour
        /// later.
        /// </summary>
        private void Process(QuestionFull data, int index, Button btn)
        {
            if (data.IsAnswered)
                return;

            if (data.ID.Equals(data.Lines[index].SongId))
            {
                btn.BackgroundColor = Color.FromRgb(0, 213, 33);
                data.IsCorrectAnswer = true;
            }
            else
            {
                btn.BackgroundColor = Color.FromRgb(255, 69, 56);
                data.IsCorrectAnswer = false;
            }
            data.IsAnswered = true;
            data.BtnIndex = (byte)index;
        }
        /// <summary>
        /// Searches exactly two levels deep, from each visible Grid to its child Grids to their
        /// Buttons. A slot with no match stays a new Button that is not on screen, so colouring it
        /// shows nothing. If several items are visible, later matches overwrite earlier ones.
        /// </summary>
        private Tuple<Button, Button, Button, Button> GetButtons()
        {
            var visible = Carrousel.VisibleViews;

            Button first = new Button();
            Button second = new Button();
            Button third = new Button();
            Button fourth = new Button();

            foreach (var currentItem in visible)
            {
                if (currentItem is Grid)
                {
                    var viewGrid = (Grid)currentItem;

                    foreach (var viewItem in viewGrid.Children)
                    {
                        if (viewItem is Grid)
                        {
                            var buttonView = (Grid)viewItem;
                            foreach (var btnItem in buttonView.Children)
                            {
                                if (btnItem is Button)
                                {
                                    var btn = (Button)btnItem;
                                    // FindByName looks up the name in the button's own name scope,
                                    // so a button matches only when it is the element registered
                                    // under that name.
                                    if (btn.Equals(btn.FindByName<Button>("btn1")))
                                    {
                                        first = btn;
                                    }
                                    else if (btn.Equals(btn.FindByName<Button>("btn2")))
                                    {
                                        second = btn;
                                    }
                                    else if (btn.Equals(btn.FindByName<Button>("btn3")))
                                    {
                                        third = btn;
                                    }
                                    else if (btn.Equals(btn.FindByName<Button>("btn4")))
                                    {
                                        fourth = btn;
                                    }
                                }
                            }

                        }

                    }
                }
            }

            return new Tuple<Button, Button, Button, Button>(first, second, third, fourth);
        }

        private void Carrousel_CurrentItemChanged(object sender, CurrentItemChangedEventArgs e)
        {
            QuestionFull data = e.CurrentItem as QuestionFull;

            var (firstBtn, secondBtn, thirdBtn, fourthBtn) = GetButtons();
            // For an unanswered question, all four buttons go back to the default colour, which
            // clears colours left over from another item.
            if (!data.IsAnswered)
            {
                firstBtn.BackgroundColor = Color.FromHex("#998A8B8D");
                secondBtn.BackgroundColor = Color.FromHex("#998A8B8D");
                thirdBtn.BackgroundColor = Color.FromHex("#998A8B8D");
                fourthBtn.BackgroundColor = Color.FromHex("#998A8B8D");
            }
            else
            {
                // Only the chosen button is coloured, green when the answer was correct and red
                // when it was wrong. The other three keep whatever colour they already had.
                Color color = Color.FromHex("#998A8B8D");

                if (data.IsCorrectAnswer)
                    color = Color.FromRgb(0, 213, 33);
                else
                    color = Color.FromRgb(255, 69, 56);

                // A BtnIndex outside 0 to 3 matches no case, so no button is coloured.
                switch (data.BtnIndex)
                {
                    case 0:
                        firstBtn.BackgroundColor = color;
                        break;
                    case 1:
                        secondBtn.BackgroundColor = color;
                        break;
                    case 2:
                        thirdBtn.BackgroundColor = color;
                        break;
                    case 3:
                        fourthBtn.BackgroundColor = color;
                        break;
                }
            }
        }
    }
}
