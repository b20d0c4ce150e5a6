namespace Bridenex.MBoss.V2
{
    /// <summary>
    /// Expected answer of one question, in question order.
    /// </summary>
    public class Answer
    {
        public string ArtistName { get; set; }
        public string DisplayArtist { get; set; }
        public bool IsAnswered { get; set; }
        public bool IsCorrectAnswer { get; set; }
        public short QuestionIndex { get; set; }
        public string SongName { get; set; }
        public string ID { get; set; }
        public string SongImageUri { get; set; }
    }
}
