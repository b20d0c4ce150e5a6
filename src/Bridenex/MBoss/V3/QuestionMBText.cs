using System.Collections.Generic;
using mbossService.DataObjects;

namespace Bridenex.MBoss.V3
{
    /// <summary>
    /// One lyric question: the sentence, its four lines and the texts shown for them.
    /// </summary>
    public class QuestionMBText
    {
        public short QuestionId { get; set; }
        public string Name { get; set; }
        public string NameOfQuestion { get; set; }
        public byte TypeOfQuestion { get; set; }
        public string ID { get; set; }
        public string Sentence { get; set; }
        public string Answer { get; set; }
        public string ArtistName { get; set; }
        public bool IsAnswered { get; set; }
        public bool IsCorrectAnswer { get; set; }
        public List<Textline> Lines { get; set; }
        public List<string> AnswerLine { get; set; }
    }
}
