namespace Bridenex.MBoss
{
    /// <summary>
    /// One lyric answer on the result page; travels as JSON in the route query.
    /// </summary>
    public class FinalAnswer
    {
        public bool IsCorrect { get; set; }
        public string SongName { get; set; }
        public string DisplayArtist { get; set; }
    }
}
