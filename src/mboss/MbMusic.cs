/*
 * Describes one song record for JSON; each property is bound to an explicit name equal to its own,
 * and Id has no attribute, so Newtonsoft's default gives it the same name.
 */
using Newtonsoft.Json;

namespace mboss
{
    public class MbMusic
    {
        /// <summary>
        /// Neither FileCSVReader nor the in-memory catalogue sets it, so it stays null on records
        /// they build.
        /// </summary>
        public string Id { get; set; }

        [JsonProperty(PropertyName = "Game")]
        public string Game { get; set; }

        [JsonProperty(PropertyName = "ArtistName")]
        public string ArtistName { get; set; }

        [JsonProperty(PropertyName = "SongName")]
        public string SongName { get; set; }

        [JsonProperty(PropertyName = "SongId")]
        public string SongId { get; set; }

        [JsonProperty(PropertyName = "DisplayName")]
        public string DisplayName { get; set; }

        [JsonProperty(PropertyName = "isDeleted")]
        public bool isDeleted { get; set; }

        [JsonProperty(PropertyName = "isDemoMode")]
        public bool isDemoMode { get; set; }

        [JsonProperty(PropertyName = "ImageUrl")]
        public string ImageUrl { get; set; }
    }
}
