/*
 * Plain data for one question of a music round, with no logic of its own: whatever fills it
 * decides how Lines match the strings of AnswerLine, and when IsAnswered and IsCorrectAnswer are
 * set.
 */
using System.Collections.Generic;
using mbossService.DataObjects;

namespace Bridenex.MBoss.V3
{
    /// <summary>
    /// One song question: the song, its four choices and the texts shown for them.
    /// </summary>
    public class QuestionMBMusic
    {
        public short QuestionId { get; set; }
        public string Name { get; set; }
        public string NameOfQuestion { get; set; }
        public byte TypeOfQuestion { get; set; }
        public string ID { get; set; }
        public string SongName { get; set; }
        public string Answer { get; set; }
        public string ArtistName { get; set; }
        public string DisplayArtist { get; set; }
        public string ImageUrl { get; set; }
        public bool IsAnswered { get; set; }
        public bool IsCorrectAnswer { get; set; }
        /// <summary>
        /// Same Songline type that IMusicBossDataStore returns for a round.
        /// </summary>
        public List<Songline> Lines { get; set; }
        public List<string> AnswerLine { get; set; }
    }
}
