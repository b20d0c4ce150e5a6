/*
 * One lyric line offered as a quiz question or a wrong option, with JSON names equal to its
 * properties; the lyric builder filters lines by their ArtistName or SongName text.
 */
using Newtonsoft.Json;

namespace mbossService.DataObjects
{
    public class Textline
    {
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
