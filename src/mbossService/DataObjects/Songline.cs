/*
 * A song used as a quiz answer or option, serialised to JSON under names equal to its properties;
 * ArtistName has no attribute, so Newtonsoft's default gives it the same name.
 */
using Newtonsoft.Json;

namespace mbossService.DataObjects
{
    public class Songline
    {
        [JsonProperty(PropertyName = "Game")]
        public string Game { get; set; }

        public string ArtistName { get; set; }

        [JsonProperty(PropertyName = "SongName")]
        public string SongName { get; set; }

        [JsonProperty(PropertyName = "SongId")]
        public string SongId { get; set; }

        [JsonProperty(PropertyName = "DisplayName")]
        public string DisplayName { get; set; }

        [JsonProperty(PropertyName = "ImageUrl")]
        public string ImageUrl { get; set; }
    }
}
