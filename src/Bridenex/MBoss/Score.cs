using Newtonsoft.Json;

namespace Bridenex.MBoss
{
    /// <summary>
    /// Stored score record; the lower-case "id" key is kept exactly.
    /// </summary>
    public class Score
    {
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "UserName")]
        public string UserName { get; set; }

        [JsonProperty(PropertyName = "UserGuid")]
        public string UserGuid { get; set; }

        [JsonProperty(PropertyName = "ScoreValue")]
        public int ScoreValue { get; set; }

        [JsonProperty(PropertyName = "AppId")]
        public string AppId { get; set; }

        /// <summary>
        /// Number of questions answered in all the player's quizzes, the count the score is out of.
        /// </summary>
        [JsonProperty(PropertyName = "TotalQuestion")]
        public int TotalQuestion { get; set; }


        [JsonProperty(PropertyName = "Os")]
        public string Os { get; set; }


    }
}
