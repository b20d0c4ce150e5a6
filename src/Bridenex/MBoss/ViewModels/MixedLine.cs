namespace Bridenex.MBoss.ViewModels
{
    /// <summary>
    /// One choice of a QuestionFull, song or lyric line alike.
    /// </summary>
    public class MixedLine
    {
        public short Index { get; set; }
        public string ArtistName { get; set; }
        public string SongId { get; set; }
        public string SongName { get; set; }
        public string SentenceText { get; set; }
        public string CorrectSongId { get; set; }
    }
}
