/*
 * Describes one lyric sentence tied to a game, an artist and a song, mapped to JSON under names
 * equal to its properties.
 */
using Newtonsoft.Json;

namespace mboss
{
    public class MbText
    {
        /// <summary>
        /// Has no JSON attribute, so Newtonsoft serialises it under its own name.
        /// </summary>
        public string Id { get; set; }

        [JsonProperty(PropertyName = "Game")]
        public string Game { get; set; }

        [JsonProperty(PropertyName = "ArtistName")]
        public string ArtistName { get; set; }

        [JsonProperty(PropertyName = "SongName")]
        public string SongName { get; set; }

        [JsonProperty(PropertyName = "SentenceId")]
        public string SentenceId { get; set; }

        [JsonProperty(PropertyName = "SentenceText")]
        public string SentenceText { get; set; }

        [JsonProperty(PropertyName = "DisplayName")]
        public string DisplayName { get; set; }
    }
}
