namespace Bridenex.MBoss
{
    /// <summary>
    /// One song answer on the result page; travels as JSON in the route query.
    /// </summary>
    public class FinalMusicAnswer
    {
        public bool IsCorrect { get; set; }
        public string SongName { get; set; }
        public string SongId { get; set; }
        public string DisplayArtist { get; set; }
        public string ImageUrl { get; set; }
    }
}
