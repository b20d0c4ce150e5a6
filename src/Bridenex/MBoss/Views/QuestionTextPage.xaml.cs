/*
 * Runs a carousel quiz in which each item offers four answer buttons. A tap is graded against the
 * item's lines, recorded on that item's QuestionFull object, and shown by recoloring the button.
 * The four buttons are found again on every event by walking the carousel's visible views, so
 * grading and coloring act on whatever item is on screen. When the carousel moves, the stored
 * answer index and correctness repaint the buttons. Once every question is answered, the results
 * are serialized and handed to the final page.
 */
using System;
using Bridenex.MBoss.ViewModels;
using Bridenex.MBoss.Service;
using Newtonsoft.Json;
using System.Collections.ObjectModel;
using System.Linq;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Bridenex.MBoss.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class QuestionTextPage : ContentPage
    {
        /// <summary>
        /// Points at the view model's FullQuestion list, and is assigned only in GoToFinal.
        /// </summary>
        ObservableCollection<QuestionFull> _questionFull;
        public QuestionTextPage()
        {
            try
            {
                InitializeComponent();
                // The Properties indexer throws KeyNotFoundException if the key is absent, and the
                // catch rethrows it unchanged.
                Title = Application.Current.Properties["MainMenuInputTitle"].ToString();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Because this is async void and OnBtnClick calls it without awaiting, exceptions from
        /// serialization or navigation never reach the caller.
        /// </summary>
        async void GoToFinal()
        {
            var context = (QuestionTextViewModel)BindingContext;
            _questionFull = context.FullQuestion;
            var FinalList = new List<FinalAnswer>();
            // Each question yields one FinalAnswer in collection order, with the chosen answer
            // text stored as SongName.
            foreach (var item in _questionFull)
            {
                var final = new FinalAnswer
                {
                    IsCorrect = item.IsCorrectAnswer,
                    SongName = item.Answer,
                    DisplayArtist = item.DisplayArtist

                };
                FinalList.Add(final);
            }

            var ListJson = JsonConvert.SerializeObject(FinalList);

            // The results travel as escaped JSON in the Answers query parameter, so FinalTextPage
            // must read the same FinalAnswer shape.
            await Shell.Current.GoToAsync($"FinalTextPage?Answers={Uri.EscapeDataString(ListJson)}");
        }
        /// <summary>
        /// Looks for buttons only in Grids nested directly inside top-level Grids of the visible
        /// views. A name that is never matched leaves a new Button that is not on the page, so
        /// coloring it shows nothing and sender comparisons against it fail. If several views are
        /// visible, later matches overwrite earlier ones.
        /// </summary>
        Tuple<Button, Button, Button, Button> GetButtons()
        {
            var results = Carousel.VisibleViews;
            Button btn1 = new Button();
            Button btn2 = new Button();
            Button btn3 = new Button();
            Button btn4 = new Button();
            foreach (var item in results)
            {
                if (item is Grid)
                {
                    foreach (var child in ((Grid)item).Children)
                    {
                        if (child is Label)
                        {
                            Label lab = (Label)child;
                            if (lab.Equals(lab.FindByName<Label>("Question")))
                            {
                            }
                            else if (lab.Equals(lab.FindByName<Label>("QuestionType")))
                            {
                            }
                        }
                        else if (child is MusicButtonView)
                        {
                        }
                        else if (child is Grid)
                        {
                            foreach (var item1 in ((Grid)child).Children)
                            {
                                if (item1 is Button)
                                {
                                    Button btn = (Button)item1;
                                    // FindByName resolves the name in the button's own name scope,
                                    // so a button matches only if it is the element registered
                                    // under that name in its template.
                                    if (btn.Equals(btn.FindByName<Button>("btn1")))
                                    {

                                        btn1 = btn;
                                    }
                                    else if (btn.Equals(btn.FindByName<Button>("btn2")))
                                    {
                                        btn2 = btn;

                                    }
                                    else if (btn.Equals(btn.FindByName<Button>("btn3")))
                                    {
                                        btn3 = btn;

                                    }
                                    else if (btn.Equals(btn.FindByName<Button>("btn4")))
                                    {
                                        btn4 = btn;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return new Tuple<Button, Button, Button, Button>(btn1, btn2, btn3, btn4);
        }
        void OnBtnClick(object sender, EventArgs e)
        {
            var tupleBtns = GetButtons();
            var btn1 = tupleBtns.Item1;
            var btn2 = tupleBtns.Item2;
            var btn3 = tupleBtns.Item3;
            var btn4 = tupleBtns.Item4;



            // The tapped button's BindingContext is the QuestionFull of its carousel item.
            var btn = (Button)sender;
            var dat = (QuestionFull)btn.BindingContext;
            // This is captured before Process marks the question answered, so a repeat tap on an
            // already answered question cannot trigger navigation.
            var wasAnswered = dat.IsAnswered;
            // Position 0 to 3 is the index into Lines. If the sender matches none of the four
            // buttons, nothing is recorded.
            if (btn.Equals(btn1))
            {

                Process(dat, 0, btn1);
            }
            else if (btn.Equals(btn2))
            {
                Process(dat, 1, btn2);
            }
            else if (btn.Equals(btn3))
            {
                Process(dat, 2, btn3);

            }
            else if (btn.Equals(btn4))
            {
                Process(dat, 3, btn4);

            }
            var cont = (QuestionTextViewModel)BindingContext;
            // Navigation happens once, on the tap that answers the last unanswered question.
            var qAns = cont.FullQuestion.Count(x => x.IsAnswered == true);
            var qTotal = cont.FullQuestion.Count();
            // Example: with 5 questions and 4 answered, answering the fifth gives qAns 5 equal to
            // qTotal with wasAnswered false, so navigation runs. A later tap finds wasAnswered
            // true and does nothing.
            if (qAns == qTotal && !wasAnswered)
            {
                GoToFinal();
            }

        }

        /// <summary>
        /// Only the first answer counts. The answer is right when the question's ID equals the
        /// SongId at the chosen index, so Lines needs at least index + 1 entries.
        /// </summary>
        void Process(QuestionFull data, int index, Button btn)
        {
            if (data.IsAnswered)
            {
                return;
            }
            if (data.ID.Equals(data.Lines[index].SongId))
            {
                // Green marks a correct answer and red a wrong one. The carousel handler reuses
                // these colors.
                btn.BackgroundColor = Color.FromRgb(0, 213, 33);
                data.IsCorrectAnswer = true;
            }
            else
            {
                btn.BackgroundColor = Color.FromRgb(255, 69, 56);
                data.IsCorrectAnswer = false;
            }
            data.IsAnswered = true;
            // The chosen index is kept so the carousel handler can repaint the same button when
            // the question comes back into view.
            data.BtnIndex = (byte)index;
        }

        private void Carrousel_CurrentItemChanged(object sender, CurrentItemChangedEventArgs e)
        {

            // The as-cast yields null if the current item is not a QuestionFull, and the
            // IsAnswered access below would then throw.
            var datContext = e.CurrentItem as QuestionFull;

            var tupleBtns = GetButtons();
            var btn1 = tupleBtns.Item1;
            var btn2 = tupleBtns.Item2;
            var btn3 = tupleBtns.Item3;
            var btn4 = tupleBtns.Item4;
            // For an unanswered question, all four buttons go back to the shared default color,
            // clearing marks left by other items.
            if (!datContext.IsAnswered)
            {
                btn1.BackgroundColor = Color.FromHex("#998A8B8D");
                btn2.BackgroundColor = Color.FromHex("#998A8B8D");
                btn3.BackgroundColor = Color.FromHex("#998A8B8D");
                btn4.BackgroundColor = Color.FromHex("#998A8B8D");
                return;
            }

            var color = Color.FromHex("#998A8B8D");
            if (datContext.IsCorrectAnswer)
            {
                color = Color.FromRgb(0, 213, 33);
            }
            else
            {
                color = Color.FromRgb(255, 69, 56);
            }
            // Only the chosen button receives the result color.
            switch (datContext.BtnIndex)
            {
                case 0:
                    btn1.BackgroundColor = color;
                    return;
                case 1:
                    btn2.BackgroundColor = color;
                    return;
                case 2:
                    btn3.BackgroundColor = color;
                    return;
                case 3:
                    btn4.BackgroundColor = color;
                    return;
            }
        }

    }
}
