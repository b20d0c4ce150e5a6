/*
 * Plain lyric-sentence record mirroring mboss.MbText, without Id or JSON name attributes.
 */
namespace mbossService.DataObjects
{
    public class MbText
    {
        public string Game { get; set; }


        public string ArtistName { get; set; }

        public string SongName { get; set; }

        public string SentenceId { get; set; }

        public string SentenceText { get; set; }

        public string DisplayName { get; set; }
    }
}
