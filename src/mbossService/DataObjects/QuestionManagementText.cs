/*
 * Builds a round of four-option lyric questions from a Textline pool fetched once in the
 * constructor, in the same way as the music builder. One SelectQuestions call draws every question
 * line out of the shared pool, then OtherQuestions supplies three wrong lines per question, which
 * are shuffled in with the answer. The prompt is the quoted lyric sentence and the expected answer
 * is its song name.
 */
using System;
using System.Collections.Generic;
using Bridenex.MBoss.Service;
using Bridenex.MBoss.V3;

namespace mbossService.DataObjects
{
    public class QuestionManagementText : QuestionManagement
    {
        /// <summary>
        /// Shrunk in place by SelectQuestions, so lines picked as questions never come back as
        /// options or in a later round.
        /// </summary>
        List<Textline> _totalQuestion;

        #region Constructor
        public QuestionManagementText(IPunchLineDataSource punchLineDataSource, string appName, byte gameLevel) : base(gameLevel)
        {
            _totalQuestion = punchLineDataSource.PopulateTotalQuestion(appName);
        }
        #endregion

        #region Getters/Setters
        public List<Textline> TotalQuestion
        {
            get => _totalQuestion;
            set => _totalQuestion = value;
        }
        #endregion

        #region Methods
        public List<QuestionMBText> QuestionDisplay(bool isArtist)
        {
            List<QuestionMBText> returnValue = new List<QuestionMBText>();
            
            QuestionMBText currentQuestion;
            short i = 0;
            List<int> songIndexes;
            string currentSentence;

            foreach (var item in SelectQuestions(out songIndexes))
            {
                currentQuestion = new QuestionMBText();
                currentQuestion.Lines = new List<Textline>();
                // Newlines are dropped with no space put in their place, then the ends are trimmed
                // and the text is quoted, so " ab\ncd " becomes "abcd" inside double quotes.
                currentSentence = item.SentenceText.Replace("\n", "").Trim();
                currentQuestion.Sentence = $"\"{currentSentence}\"";
                currentQuestion.ID = item.SentenceId;
                // The expected answer is the song name, while ArtistName is filled from the line's
                // display name, not from its artist field.
                currentQuestion.Answer = item.SongName;
                currentQuestion.ArtistName = item.DisplayName;

                List<Textline> resultList = new List<Textline>(4) { item };

                var tmpList = OtherQuestions(item, isArtist);

                resultList.AddRange(tmpList);

                List<Textline> shuffled = new List<Textline>();

                // A uniform shuffle by random draws without replacement, so the answer's position
                // among the four options varies.
                while (resultList.Count !=0)
                {
                    int iRandom = _rnd.Next(0, resultList.Count);
                    shuffled.Add(resultList[iRandom]);
                    resultList.RemoveAt(iRandom);
                }

                currentQuestion.Lines.AddRange(shuffled);

                currentQuestion.QuestionId = i;
                currentQuestion.Name = $"Question {i + 1}";
                returnValue.Add(currentQuestion);
                i++;
            }

            foreach (var questionObject in returnValue)
            {
                // Each question gets type 0 or 1 independently, since the upper bound 2 is
                // exclusive.
                questionObject.TypeOfQuestion = (byte)_rnd.Next(0, 2);
            }
            
            return returnValue;
        }

        private List<Textline> SelectQuestions(out List<int> songIndexes)
        {
            songIndexes = new List<int>();
            List<Textline> result = new List<Textline>();
            List<Textline> tmpTotalQuestion = _totalQuestion;
            int howmany;

            // Counts differ from the music builder at levels 3 and 2 (20 and 15 here); any level
            // outside 1 to 4 yields 10, and the pool must hold at least that many lines.
            switch (this._gameLevel)
            {
                case 4:
                    howmany = 3;
                    break;
                case 3:
                    howmany = 20;
                    break;
                case 2:
                    howmany = 15;
                    break;
                case 1:
                    howmany = 15;
                    break;
                case 0:
                default:
                    howmany = 10;
                    break;
            }

            for (byte i = 0; i < howmany; i++)
            {
                // songIndexes gets each index within the list as it stood at that draw, not the
                // line's original position.
                int iRandom = _rnd.Next(0, tmpTotalQuestion.Count);
                result.Add(tmpTotalQuestion[iRandom]);
                tmpTotalQuestion.RemoveAt(iRandom);
                songIndexes.Add(iRandom);
            }

            return result;
        }

        /// <summary>
        /// Unlike the music version, isArtist true filters by song name: the answer's song and each
        /// picked song are removed by string equality, so the three options come from three other
        /// songs. With isArtist false the same happens per artist. Either way at least three other
        /// songs or artists must remain, or Next(0, 0) returns 0 and the indexer throws.
        /// </summary>
        private List<Textline> OtherQuestions(Textline currentLine, bool isArtist)
        {
            #region Random other answers

            // Copies the list only; the Textline objects are shared with the field.
            List<Textline> tmpTotalQuestion = new List<Textline>();
            tmpTotalQuestion.AddRange(_totalQuestion);

            if (isArtist == false)
            {
                tmpTotalQuestion.RemoveAll(x => x.ArtistName == currentLine.ArtistName);
            }
            else
            {
                var songName = currentLine.SongName;
                tmpTotalQuestion.RemoveAll(x => x.SongName == songName);
            }


            List<Textline> resultItems = new List<Textline>();
            for (byte i = 0; i < 3; i++)
            {
                int iRandom = _rnd.Next(0, tmpTotalQuestion.Count);
                var questionItem = tmpTotalQuestion[iRandom];
                resultItems.Add(questionItem);

                if (isArtist == false)
                {
                    tmpTotalQuestion.RemoveAll(x => x.ArtistName == questionItem.ArtistName);
                }
                else
                {
                    var listName = questionItem.SongName;
                    tmpTotalQuestion.RemoveAll(x => x.SongName == listName);
                }
            }

            return resultItems;
            #endregion
        }
        #endregion
    }
}
