/*
 * Plain song record with the same fields as mboss.MbMusic except Id, and with no JSON name
 * attributes.
 */
namespace mbossService.DataObjects
{
    public class MbMusic
    {
        public string Game { get; set; }


        public string ArtistName { get; set; }

        public string SongName { get; set; }

        public string SongId { get; set; }

        public string DisplayName { get; set; }

        public bool isDeleted { get; set; }

        public bool isDemoMode { get; set; }

        public string ImageUrl { get; set; }
    }
}
