/*
 * Builds the question list for the text quiz. The constructor calls LoadData at once, which reads
 * the app name and four label strings from Application.Current.Properties. It then asks
 * QuestionDisplayManagement.TextQuestions for questions through the IPunchLineDataSource service
 * and stores that result in TotalQuestion. Each question and its lines are copied into bindable
 * QuestionFull objects.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using mbossService.DataObjects;
using Bridenex.MBoss.Service;
using Bridenex.MBoss.V3;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Bridenex.MBoss.ViewModels
{
    public class QuestionTextViewModel
    {
        public System.Collections.ObjectModel.ObservableCollection<QuestionFull> FullQuestion { get; set; }
        public OutPutText TotalQuestion { get; set; }
        /// <summary>
        /// This is fetched from DependencyService on every read; LoadData reads it once per call.
        /// </summary>
        public IPunchLineDataSource PlDataSource => DependencyService.Get<IPunchLineDataSource>();

        public QuestionTextViewModel()
        {
            LoadData();
        }

        /// <summary>
        /// The getter builds a new Command on each read.
        /// </summary>
        public ICommand ItemChangedCommand => new Command<QuestionFull>(item =>
        {
        });

        public void LoadData()
        {
            // This is reassigned on each call, so reloading replaces the list instead of adding to
            // it. The class raises no PropertyChanged for this.
            FullQuestion = new System.Collections.ObjectModel.ObservableCollection<QuestionFull>();

            string AppName = Xamarin.Forms.Application.Current.Properties["AppName"].ToString();
            string QuestionPageQuestionWord = Xamarin.Forms.Application.Current.Properties["QuestionPageQuestionWord"].ToString();
            string QuestionPageTypeOFQ1 = Xamarin.Forms.Application.Current.Properties["QuestionPageTypeOFQ1"].ToString();
            string QuestionPageTypeOFQ2 = Xamarin.Forms.Application.Current.Properties["QuestionPageTypeOFQ2"].ToString();
            string QuestionPageTypeOFQ3 = Xamarin.Forms.Application.Current.Properties["QuestionPageTypeOFQ3"].ToString();

            // Here isArtist is fixed to true and isDemo to 0, unlike the music quiz, which takes
            // both from its caller.
            TotalQuestion = QuestionDisplayManagement.TextQuestions(AppName, true, 0, QuestionPageQuestionWord, QuestionPageTypeOFQ1, QuestionPageTypeOFQ2, QuestionPageTypeOFQ3, PlDataSource);

            foreach (var question in TotalQuestion.TotalData)
            {
                // ImageUrl and SongName are left empty while Sentence is copied, which is the
                // reverse of the music quiz.
                QuestionFull NewQ = new QuestionFull()
                {
                    Answer = question.Answer,
                    AnswerLine = question.AnswerLine,
                    ArtistName = question.ArtistName,
                    DisplayArtist = question.ArtistName,
                    ID = question.ID,
                    ImageUrl = string.Empty,
                    IsAnswered = question.IsAnswered,
                    IsCorrectAnswer = question.IsCorrectAnswer,
                    Name = question.Name,
                    NameOfQuestion = question.NameOfQuestion,
                    QuestionId = question.QuestionId,
                    Sentence = question.Sentence,
                    SongName = string.Empty,
                    TypeOfQuestion = question.TypeOfQuestion
                };
                NewQ.Lines = new List<MixedLine>();
                MixedLine Ml;
                foreach (var l in question.Lines)
                {
                    // The line's SentenceId goes into SongId, and each line also carries its
                    // question's QuestionId as Index and Answer as CorrectSongId.
                    Ml = new MixedLine()
                    {
                        ArtistName = l.ArtistName,
                        Index = question.QuestionId,
                        SongId = l.SentenceId,
                        SentenceText = l.SentenceText,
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
