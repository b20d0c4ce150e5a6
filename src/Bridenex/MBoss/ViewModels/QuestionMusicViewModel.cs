/*
 * Builds the question list for the music quiz. The constructor prepares play, stop and parental
 * images from embedded resources and a back command, then calls LoadData. LoadData fetches
 * questions through QuestionDisplayManagement.MusicQuestions using the IMusicBossDataStore service
 * and copies each one, with its lines, into bindable QuestionFull objects. The class raises no
 * property-change notifications itself.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Bridenex.MBoss.Service;
using System.Collections.ObjectModel;
using Bridenex.MBoss.V3;

namespace Bridenex.MBoss.ViewModels
{
    public class QuestionMusicViewModel
    {
        public ObservableCollection<QuestionFull> FullQuestion { get; set; }
        public OutPutMusic TotalQuestion { get; set; }
        public Image ImagePlay { get; set; }
        public Image ImageStop { get; set; }
        public Image ImageParental { get; set; }
        public System.Windows.Input.ICommand BackClicked { get; set; }
        /// <summary>
        /// This is resolved from DependencyService on every read, so a registration must exist
        /// before LoadData runs.
        /// </summary>
        public IMusicBossDataStore MbDataSource => DependencyService.Get<IMusicBossDataStore>();

        public QuestionMusicViewModel(string selectedapp, bool isArtist, byte isDemo)
        {
            // FromResource looks up the embedded image in this type's assembly, so the resource
            // name must match the embedded path exactly.
            ImagePlay = new Image
            {
                Source = ImageSource.FromResource("Bridenex.MBoss.Images.play-96.png", typeof(QuestionMusicViewModel))
            };

            ImageStop = new Image
            {
                Source = ImageSource.FromResource("Bridenex.MBoss.Images.stop-96.png", typeof(QuestionMusicViewModel))
            };

            ImageParental = new Image
            {
                Source = ImageSource.FromResource("Bridenex.MBoss.Images.parental.jpg", typeof(QuestionMusicViewModel))
            };

            BackClicked = new Command(async () =>
            {
                // Audio is stopped first, before the app leaves for the absolute HomePage route.
                DependencyService.Get<IAudio>().Stop();
                await Shell.Current.GoToAsync("//HomePage");
            });
            LoadData(selectedapp, isArtist, isDemo);

        }

        public void LoadData(string selectedapp, bool isArtist, byte isDemo)
        {
            // A fresh collection replaces any previous one, so calling LoadData again discards
            // earlier questions rather than appending to them.
            FullQuestion = new ObservableCollection<QuestionFull>();

            // These four label strings must already be stored in Properties; a missing key throws
            // KeyNotFoundException.
            string QuestionPageQuestionWord = Xamarin.Forms.Application.Current.Properties["QuestionPageQuestionWord"].ToString();
            string QuestionPageTypeOFQ1 = Xamarin.Forms.Application.Current.Properties["QuestionPageTypeOFQ1"].ToString();
            string QuestionPageTypeOFQ2 = Xamarin.Forms.Application.Current.Properties["QuestionPageTypeOFQ2"].ToString();
            string QuestionPageTypeOFQ3 = Xamarin.Forms.Application.Current.Properties["QuestionPageTypeOFQ3"].ToString();

            // The values selectedapp, isArtist and isDemo pass through unchanged from the
            // constructor to the question builder.
            OutPutMusic totalQuestions = QuestionDisplayManagement.MusicQuestions(selectedapp, isArtist, isDemo, QuestionPageQuestionWord, QuestionPageTypeOFQ1, QuestionPageTypeOFQ2, QuestionPageTypeOFQ3, MbDataSource);
            foreach (var question in totalQuestions.TotalData)
            {
                // DisplayArtist starts as a copy of ArtistName, and Sentence is left empty here,
                // unlike in the text quiz.
                QuestionFull NewQ = new QuestionFull()
                {
                    Answer = question.Answer,
                    AnswerLine = question.AnswerLine,
                    ArtistName = question.ArtistName,
                    DisplayArtist = question.ArtistName,
                    ID = question.ID,
                    ImageUrl = question.ImageUrl,
                    IsAnswered = question.IsAnswered,
                    IsCorrectAnswer = question.IsCorrectAnswer,
                    Name = question.Name,
                    NameOfQuestion = question.NameOfQuestion,
                    QuestionId = question.QuestionId,
                    Sentence = string.Empty,
                    SongName = question.SongName,
                    TypeOfQuestion = question.TypeOfQuestion,
                    BtnIndex = 5
                };
                NewQ.Lines = new List<MixedLine>();
                MixedLine Ml;
                foreach (var l in question.Lines)
                {
                    // Every line repeats its parent question's QuestionId as Index and the
                    // question's Answer as CorrectSongId, next to its own SongId.
                    Ml = new MixedLine()
                    {
                        ArtistName = l.ArtistName,
                        Index = question.QuestionId,
                        SongId = l.SongId,
                        SentenceText = string.Empty,
                        SongName = l.SongName,
                        CorrectSongId = question.Answer,
                    };
                    NewQ.Lines.Add(Ml);
                }
                FullQuestion.Add(NewQ);
            }
        }

    }
}
