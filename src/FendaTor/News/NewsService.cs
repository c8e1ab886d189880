/*
 * Fetches news messages over HTTP. FetchAsync takes the endpoint from the FENDATOR_NEWS_URL
 * environment variable or a built-in default, downloads the JSON and deserializes it with
 * case-insensitive property names. It returns an empty list when the payload or its Messages is
 * null.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace FendaTor.News
{
    public static class NewsService
    {
        /// <summary>
        /// One client is shared by every call, and a request that runs past five seconds throws
        /// instead of returning.
        /// </summary>
        private static readonly HttpClient _client =
            new HttpClient
            {
                Timeout = System.TimeSpan.FromSeconds(5)
            };

        private static readonly JsonSerializerOptions _jsonOptions =
            new JsonSerializerOptions
            {
                PropertyNameCaseInsensitive = true
            };

        public static async Task<List<NewsMessage>> FetchAsync()
        {
            string url = Environment.GetEnvironmentVariable("FENDATOR_NEWS_URL") ?? "https://updates.example/api/news";

            using var response = await _client.GetAsync(url);
            // Non-success status codes throw here, so callers must handle failed fetches.
            response.EnsureSuccessStatusCode();

            var content = await response.Content.ReadAsStringAsync();

            var dto = JsonSerializer.Deserialize<NewsResponse>(content, _jsonOptions);

            return dto?.Messages ?? new List<NewsMessage>();
        }
    }
}
