/*
 * Turns generated quiz questions into display-ready pages, plus a matching list of blank answer
 * records, in a text form and a music form. Each method builds a question generator from the given
 * data source, app name and level, and takes its question list. It then fills each question's
 * label, heading and option strings in place from the caller's page words. A second pass creates
 * one answer record per question, in the same order, with the answered and correct flags set to
 * false.
 */
using System.Collections.Generic;
using mbossService.DataObjects;
using Bridenex.MBoss.Service;
using Bridenex.MBoss.V2;

namespace Bridenex.MBoss.V3
{
    public class QuestionDisplayManagement
    {

        /// <summary>
        /// Options come from each question's lines: song names in artist mode or for type 0, artist
        /// names otherwise; only the first two type words get a trailing " ?".
        /// </summary>
        public static OutPutText TextQuestions(string appName, bool isArtist, byte gameLevel ,string questionPageQuestionWord, string questionPageTypeOFQ1,
            string questionPageTypeOFQ2, string questionPageTypeOFQ3, IPunchLineDataSource plDataStore)
        {
            OutPutText outText = new OutPutText();
            outText.TotalData = new List<QuestionMBText>();
            outText.Answers = new List<Answer>();
            var question = new QuestionManagementText(plDataStore, appName,gameLevel);
            // The generator's list replaces the empty TotalData and is edited below, so the
            // returned questions carry the added strings.
            var totalData = outText.TotalData = question.QuestionDisplay(isArtist);
       
            foreach (var QuestionText in totalData)
            {
                // A fresh list per question stops options from being appended to whatever list the
                // question already held.
                QuestionText.AnswerLine = new List<string>();
                // QuestionId is zero-based: with the word "Question" and QuestionId 0, the label
                // reads "Question 1".
                QuestionText.Name = $"{questionPageQuestionWord} {QuestionText.QuestionId + 1}";

                // Artist mode ignores TypeOfQuestion and lists song names; continue skips the type
                // branch.
                if (isArtist)
                {
                    QuestionText.NameOfQuestion = questionPageTypeOFQ3;
                    foreach (Textline TextLine in QuestionText.Lines)
                    {
                        QuestionText.AnswerLine.Add(TextLine.SongName);
                    }
                    continue;
                }

                // Any TypeOfQuestion other than 0 takes the artist-name branch.
                if (QuestionText.TypeOfQuestion == 0)
                {
                    QuestionText.NameOfQuestion = questionPageTypeOFQ1 +" ?";
                    foreach (Textline TextLine in QuestionText.Lines)
                    {
                        QuestionText.AnswerLine.Add(TextLine.SongName);
                    }
                }
                else
                {
                    QuestionText.NameOfQuestion = questionPageTypeOFQ2 +" ?";
                    foreach (Textline TextLine in QuestionText.Lines)
                    {
                        QuestionText.AnswerLine.Add(TextLine.ArtistName);
                    }
                }
                
            }
            // Answers are added in list order, so index i in Answers matches index i in TotalData.
            foreach (var TextQuestion in totalData)
            {

                // The expected song is taken from the question's Answer field.
                var ans = new Answer
                {
                    ArtistName = TextQuestion.ArtistName,
                    IsAnswered = false,
                    IsCorrectAnswer = false,
                    QuestionIndex = TextQuestion.QuestionId,
                    SongName = TextQuestion.Answer,
                    ID = TextQuestion.ID,
                };
                outText.Answers.Add(ans);
            }

            return outText;
        }

        /// <summary>
        /// Mirrors TextQuestions for music: artist mode uses the first type word instead of the
        /// third, no " ?" is appended, and non-zero types list each line's DisplayName.
        /// </summary>
        public static OutPutMusic MusicQuestions(string appName, bool isArtist, byte gameLevel , string questionPageQuestionWord, string questionPageTypeOFQ1,
            string questionPageTypeOFQ2, string questionPageTypeOFQ3, IMusicBossDataStore mbStore)
        {
            OutPutMusic outMusic = new OutPutMusic();
            outMusic.TotalData = new List<QuestionMBMusic>();
            outMusic.Answers = new List<Answer>();
            var question = new QuestionManagementMusic(mbStore, appName, gameLevel);
            var totalData = outMusic.TotalData = question.QuestionDisplay(isArtist);
     
            foreach (var QuestionMusic in totalData)
            {
                QuestionMusic.AnswerLine = new List<string>();
                QuestionMusic.Name = $"{questionPageQuestionWord} {QuestionMusic.QuestionId + 1}";

                if (isArtist)
                {
                    QuestionMusic.NameOfQuestion = questionPageTypeOFQ1;
                    foreach (var SongLine in QuestionMusic.Lines)
                    {
                        QuestionMusic.AnswerLine.Add(SongLine.SongName);
                    }
                    continue;
                }

                if (QuestionMusic.TypeOfQuestion == 0)
                {
                    QuestionMusic.NameOfQuestion = questionPageTypeOFQ1;
                    foreach (var SongLine in QuestionMusic.Lines)
                    {
                        QuestionMusic.AnswerLine.Add(SongLine.SongName);
                    }
                }
                else
                {
                    QuestionMusic.NameOfQuestion = questionPageTypeOFQ2;
                    foreach (var SongLine in QuestionMusic.Lines)
                    {
                        QuestionMusic.AnswerLine.Add(SongLine.DisplayName);
                    }
                }

            }
            foreach (var MusicQuestion in totalData)
            {

                // Unlike the text answers, these also carry DisplayArtist and the question's image
                // URL.
                var ans = new Answer();
                ans.ArtistName = MusicQuestion.ArtistName;
                ans.DisplayArtist = MusicQuestion.DisplayArtist;
                ans.IsAnswered = false;
                ans.IsCorrectAnswer = false;
                ans.QuestionIndex = MusicQuestion.QuestionId;
                ans.SongName = MusicQuestion.SongName;
                ans.ID = MusicQuestion.ID;
                ans.SongImageUri = MusicQuestion.ImageUrl;
                outMusic.Answers.Add(ans);
            }

            return outMusic;
        }
    }
}
