// Stand-in for the Deezer.Api client (music catalogue web API client, not served): GetTrack asks
// {base}/track/{id} over HTTP and reads its preview address. The base address comes from the
// DEEZER_API_URL environment variable (stubs/DeezerServer answers on loopback), else the public API.
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Deezer.Api
{
    public class Track
    {
        public string Preview { get; set; }
    }

    public class DeezerRuntime
    {
        static readonly HttpClient Http = new HttpClient();

        readonly string _baseUrl;

        public DeezerRuntime(string appName, string apiKey)
        {
            _baseUrl = (Environment.GetEnvironmentVariable("DEEZER_API_URL") ?? "https://api.deezer.com").TrimEnd('/');
        }

        public async Task<Track> GetTrack(int id)
        {
            var json = JObject.Parse(await Http.GetStringAsync($"{_baseUrl}/track/{id}"));
            // The API answers an unknown track with an error object instead of a track.
            var preview = json["error"] == null ? (string)json["preview"] : null;
            return new Track { Preview = string.IsNullOrEmpty(preview) ? null : preview };
        }
    }
}
