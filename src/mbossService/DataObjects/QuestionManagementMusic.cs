/*
 * Builds a round of four-option music questions from a Songline pool fetched once in the
 * constructor. QuestionDisplay calls SelectQuestions once to draw every question song, then asks
 * OtherQuestions for three wrong options per question and shuffles them in with the answer.
 * Because SelectQuestions removes its picks from the pool field itself, the wrong options come
 * only from songs not picked as questions.
 */
using System;
using System.Collections.Generic;
using Bridenex.MBoss.Service;
using Bridenex.MBoss.V3;

namespace mbossService.DataObjects
{
    public class QuestionManagementMusic : QuestionManagement
    {
        /// <summary>
        /// Shared pool, shrunk in place by SelectQuestions; a later QuestionDisplay call draws only
        /// from the songs left over.
        /// </summary>
        private List<Songline> _totalQuestion;

        public QuestionManagementMusic(IMusicBossDataStore musicBossDataStore, string appName, byte gameLevel) : base(gameLevel)
        {
            _totalQuestion = musicBossDataStore.PopulateTotalQuestion(appName);
        }
        public List<Songline> TotalQuestion
        {
            get => _totalQuestion;

            set => _totalQuestion = value;
        }

        #region Methods
        public List<QuestionMBMusic> QuestionDisplay(bool isArtist)
        {
            List<QuestionMBMusic> returnValue = new List<QuestionMBMusic>();

            QuestionMBMusic currentQuestion;
            short i = 0;
            List<int> songIndexes;

            foreach (var item in SelectQuestions(out songIndexes))
            {
                // Answer puts the display name and the title on two lines, as "Artist: X\nTitle:
                // Y".
                currentQuestion = new QuestionMBMusic
                {
                    Lines = new List<Songline>(),
                    ArtistName = item.ArtistName,
                    DisplayArtist = item.DisplayName,
                    ID = item.SongId,
                    SongName = item.SongName,
                    Answer = $"Artist: {item.DisplayName}\nTitle: {item.SongName}",
                    ImageUrl = item.ImageUrl
                };

                List<Songline> resultList = new List<Songline>(4) { item };

                var tmpList = OtherQuestions(item, isArtist);

                resultList.AddRange(tmpList);

                 List<Songline> shuffled = new List<Songline>();

                 // Draws a random remaining element each pass until none are left, so every order
                 // of the four options is equally likely.
                 while (resultList.Count !=0)
                 {
                     int iRandom = _rnd.Next(0, resultList.Count);
                     shuffled.Add(resultList[iRandom]);
                     resultList.RemoveAt(iRandom);
                 }

                currentQuestion.Lines.AddRange(shuffled);

                // The id is zero-based and the name one-based: the first question gets 0 and
                // "Question 1".
                currentQuestion.QuestionId = i;
                currentQuestion.Name = $"Question {i + 1}";
                returnValue.Add(currentQuestion);
                i++;
            }


            foreach (var questionObject in returnValue)
            {
                questionObject.TypeOfQuestion = (byte)_rnd.Next(0, 2);
            }
            return returnValue;
        }

        /// <summary>
        /// Draws howmany songs without repeats; songIndexes records each index in the list as it
        /// stood at that draw, not the song's original position, so two successive draws of 5 are
        /// different songs.
        /// </summary>
        private List<Songline> SelectQuestions(out List<int> songIndexes)
        {
            songIndexes = new List<int>();
            List<Songline> result = new List<Songline>();
            // Same list object as the field, not a copy, which is why the picks leave the pool for
            // good.
            List<Songline> tmpTotalQuestion = _totalQuestion;
            int howmany;

            // Any level outside 1 to 4 yields 10; the pool must hold at least howmany songs, since
            // once it is empty Next(0, 0) returns 0 and the indexer throws.
            switch (this._gameLevel)
            {
                case 4:
                    howmany = 3;
                    break;
                case 3:
                    howmany = 25;
                    break;
                case 2:
                    howmany = 20;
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
                int iRandom = _rnd.Next(0, tmpTotalQuestion.Count);
                result.Add(tmpTotalQuestion[iRandom]);
                tmpTotalQuestion.RemoveAt(iRandom);
                songIndexes.Add(iRandom);
            }

            return result;
        }

        /// <summary>
        /// With isArtist false the answer's artist and each picked artist are excluded, so the
        /// three options need three other artists in the pool; with isArtist true only picked
        /// entries are removed, by reference, so the options are distinct entries that may share
        /// the answer's artist.
        /// </summary>
        private List<Songline> OtherQuestions(Songline currentItem, bool isArtist)
        {
            #region Random other answers

            // Copies the list, not the Songline objects, so these removals leave the field
            // untouched.
            List<Songline> tmpTotalQuestion = new List<Songline>();
            tmpTotalQuestion.AddRange(_totalQuestion);

            if (isArtist == false)
            {
                tmpTotalQuestion.RemoveAll(x => x.ArtistName == currentItem.ArtistName);
            }
            else
            {
                tmpTotalQuestion.Remove(currentItem);
            }

            List<Songline> resultItems = new List<Songline>();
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
                    tmpTotalQuestion.Remove(questionItem);
                }
            }

            return resultItems;
            #endregion
        }
        #endregion
    }
}
