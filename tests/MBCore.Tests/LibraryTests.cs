/*
 * Checks how QuestionDisplayManagement builds music and lyrics rounds from a store: the round
 * length for each level, four choices with exactly one right, and the labels for each question
 * type. The shipped CSV stores, the mock stores and a synthetic store with eight artists feed it.
 * It also checks FileCSVReader's song list and RemoteFileExists against a MusicApiServer that is
 * running and then closed.
 */
using System.Collections.Generic;
using System.Linq;
using Bridenex.MBoss;
using Bridenex.MBoss.Service;
using Bridenex.MBoss.V3;
using DeezerServer;
using mbossService.DataObjects;
using Xunit;

namespace MBCore.Tests
{
    public class LibraryTests
    {
        /// <summary>
        /// 40 songs by 8 artists, two lyric lines a song.
        /// </summary>
        sealed class SeveralArtists : IMusicBossDataStore, IPunchLineDataSource
        {
            /// <summary>
            /// Song i belongs to artist i % 8, so each artist has five songs; ids run from 1000 to
            /// 1039.
            /// </summary>
            public List<Songline> PopulateTotalQuestion(string appName) => Enumerable.Range(0, 40)
                .Select(i => new Songline { ArtistName = "Artist" + i % 8, DisplayName = "Shown" + i % 8, SongName = "Song" + i, SongId = (1000 + i).ToString() }).ToList();

            /// <summary>
            /// Two lines share each song (i / 2), which gives 40 songs by 8 artists again. Each
            /// text holds a line break followed by a space, and every line has the same
            /// DisplayName.
            /// </summary>
            List<Textline> IPunchLineDataSource.PopulateTotalQuestion(string appName) => Enumerable.Range(0, 80)
                .Select(i => new Textline { ArtistName = "Artist" + i / 2 % 8, DisplayName = "Shown", SongName = "Song" + i / 2, SentenceId = "s" + i, SentenceText = "Line\n " + i }).ToList();
        }

        /// <summary>
        /// Passes fixed label strings, so the tests below can recognise "Title", "Artist" and
        /// "Song" in NameOfQuestion.
        /// </summary>
        static OutPutMusic Music(bool isArtist, byte level, IMusicBossDataStore store) =>
            QuestionDisplayManagement.MusicQuestions("plbooba", isArtist, level, "Question", "Title", "Artist", "Song", store);

        static OutPutText Text(bool isArtist, byte level, IPunchLineDataSource store) =>
            QuestionDisplayManagement.TextQuestions("plbooba", isArtist, level, "Question", "Title", "Artist", "Song", store);

        /// <summary>
        /// Runs once for the CSV pair and once for the mock pair, in artist mode at level 0.
        /// </summary>
        [Theory]
        [InlineData(typeof(CSVMusicBossDataStore), typeof(CSVPunchlineDataStore))]
        [InlineData(typeof(MockMusicBossDataStore), typeof(MockPunchLineDataStore))]
        public void RoundsOfTenComeFromEachStore(System.Type musicStore, System.Type textStore)
        {
            var music = Music(true, 0, (IMusicBossDataStore)System.Activator.CreateInstance(musicStore));
            var store = (IPunchLineDataSource)System.Activator.CreateInstance(textStore);
            var text = Text(true, 0, store);

            // Every line of the store has its own id, its text and the name shown for it.
            var lines = store.PopulateTotalQuestion("plbooba");
            Assert.Equal(lines.Count, lines.Select(l => l.SentenceId).Distinct().Count());
            // Ids must be unique and shaped like "b2o-" followed by five digits.
            Assert.All(lines, l => Assert.Matches(@"^b2o-\d{5}$", l.SentenceId));
            Assert.All(lines, l => Assert.False(l.SentenceText == null || l.DisplayName == null));

            Assert.Equal(10, music.TotalData.Count);
            Assert.Equal(10, text.TotalData.Count);
            for (var i = 0; i < 10; i++)
            {
                var song = music.TotalData[i];
                // Questions are named from 1, so index 0 is "Question 1".
                Assert.Equal($"Question {i + 1}", song.Name);
                Assert.Equal(4, song.Lines.Count);
                // Of the four choices, exactly one carries the question's own id, and that is the
                // right answer.
                Assert.Single(song.Lines, l => l.SongId == song.ID);
                Assert.Contains(song.SongName, song.AnswerLine);
                // The answer record starts unanswered and holds the question's index and id. For
                // lyrics it also holds the expected song name.
                Assert.Equal(((short)i, song.ID, false), (music.Answers[i].QuestionIndex, music.Answers[i].ID, music.Answers[i].IsAnswered));

                var line = text.TotalData[i];
                Assert.Equal(4, line.Lines.Count);
                Assert.Single(line.Lines, l => l.SentenceId == line.ID);
                Assert.Contains(line.Answer, line.AnswerLine);
                // The lyric is shown opening with a quotation mark.
                Assert.StartsWith("\"", line.Sentence);
                Assert.Equal(((short)i, line.ID, line.Answer, false), (text.Answers[i].QuestionIndex, text.Answers[i].ID, text.Answers[i].SongName, text.Answers[i].IsAnswered));
            }
        }

        /// <summary>
        /// Level to round length, for songs and for lyric lines: 0 gives 10 and 10, 1 gives 15 and
        /// 15, 2 gives 20 and 15, 3 gives 25 and 20, 4 gives 3 and 3.
        /// </summary>
        [Theory]
        [InlineData(0, 10, 10)]
        [InlineData(1, 15, 15)]
        [InlineData(2, 20, 15)]
        [InlineData(3, 25, 20)]
        [InlineData(4, 3, 3)]
        public void RoundLengthFollowsTheLevel(byte level, int songs, int lines)
        {
            Assert.Equal(songs, Music(false, level, new SeveralArtists()).TotalData.Count);
            Assert.Equal(lines, Text(false, level, new SeveralArtists()).TotalData.Count);
        }

        /// <summary>
        /// In artist mode all choices come from four different songs, and AnswerLine lists their
        /// names in the same order as Lines.
        /// </summary>
        [Fact]
        public void ArtistModeOffersFourDifferentSongs()
        {
            foreach (var question in Text(true, 3, new SeveralArtists()).TotalData)
            {
                Assert.Equal(4, question.Lines.Select(l => l.SongName).Distinct().Count());
                Assert.Equal("Song", question.NameOfQuestion);
                Assert.Equal(question.Lines.Select(l => l.SongName), question.AnswerLine);
            }
            foreach (var question in Music(true, 3, new SeveralArtists()).TotalData)
            {
                Assert.Equal(4, question.Lines.Distinct().Count());
                Assert.Equal("Title", question.NameOfQuestion);
            }
        }

        /// <summary>
        /// In title mode the four choices come from four different artists. TypeOfQuestion 0 asks
        /// for the title, and any other value asks for the artist.
        /// </summary>
        [Fact]
        public void TitleModeOffersFourArtistsAndLabelsByType()
        {
            foreach (var question in Text(false, 3, new SeveralArtists()).TotalData)
            {
                Assert.Equal(4, question.Lines.Select(l => l.ArtistName).Distinct().Count());
                var bySong = question.TypeOfQuestion == 0;
                Assert.Equal(bySong ? "Title ?" : "Artist ?", question.NameOfQuestion);
                Assert.Equal(question.Lines.Select(l => bySong ? l.SongName : l.ArtistName), question.AnswerLine);
            }
            // Music labels have no " ?" suffix, and music artist answers use DisplayName where
            // lyrics use ArtistName.
            foreach (var question in Music(false, 3, new SeveralArtists()).TotalData)
            {
                Assert.Equal(4, question.Lines.Select(l => l.ArtistName).Distinct().Count());
                var bySong = question.TypeOfQuestion == 0;
                Assert.Equal(bySong ? "Title" : "Artist", question.NameOfQuestion);
                Assert.Equal(question.Lines.Select(l => bySong ? l.SongName : l.DisplayName), question.AnswerLine);
            }
        }

        [Fact]
        public void GenerateMusicReadsTheShippedSongList()
        {
            // The argument has no effect on the result, which is the 19 shipped rows with an http
            // image address on each.
            var songs = FileCSVReader.GenerateMusic("ignored");

            Assert.Equal(19, songs.Count);
            Assert.Equal(("plbooba", "Booba", "Intro", "66881848", "Lunatic", false), (songs[0].Game, songs[0].ArtistName, songs[0].SongName, songs[0].SongId, songs[0].DisplayName, songs[0].isDeleted));
            Assert.All(songs, s => Assert.StartsWith("http", s.ImageUrl));
        }

        /// <summary>
        /// Expects true for a path the server answers, false for its 404 path, and false once the
        /// server is closed and nothing listens at that address.
        /// </summary>
        [Fact]
        public void FileExistOnlyForAnAnsweringAddress()
        {
            string closed;
            using (var server = new MusicApiServer(0))
            {
                Assert.True(RemoteFileExists.FileExist(server.BaseUrl + "/preview/1.mp3"));
                Assert.False(RemoteFileExists.FileExist(server.BaseUrl + "/missing"));
                closed = server.BaseUrl + "/preview/1.mp3";
            }
            Assert.False(RemoteFileExists.FileExist(closed));
        }
    }
}
