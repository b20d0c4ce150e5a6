using System.Collections.Generic;

namespace Bridenex.MBoss.ViewModels
{
    /// <summary>
    /// One carousel item of a quiz page, music or lyrics, with the state of its answer.
    /// </summary>
    public class QuestionFull
    {
        public short QuestionId { get; set; }
        public string Name { get; set; }
        public string NameOfQuestion { get; set; }
        public byte TypeOfQuestion { get; set; }
        public string ID { get; set; }
        public string Answer { get; set; }
        public string ArtistName { get; set; }
        public string DisplayArtist { get; set; }
        public string SongName { get; set; }
        public string Sentence { get; set; }
        public string ImageUrl { get; set; }
        public bool IsAnswered { get; set; }
        public bool IsCorrectAnswer { get; set; }
        /// <summary>
        /// Row of the picked button, 0 to 3.
        /// </summary>
        public byte BtnIndex { get; set; }
        public List<string> AnswerLine { get; set; }
        public List<MixedLine> Lines { get; set; }
    }
}
