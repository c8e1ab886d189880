/*
 * Sends an activation request to a license server and returns a success flag, the raw response
 * body and a parsed response. The request is a JSON POST carrying the fingerprint, a fixed client
 * version and the optional token. The endpoint comes from the FENDATOR_LICENSE_URL environment
 * variable, with a built-in fallback. Errors are never thrown to the caller: they come back as an
 * error response with a code and a message.
 */
using System.Net.Http;
using System.Text;
using System.Text.Json;
using FendaTor.Licensing;

namespace FendaTor.Core {
    public static class ActivationClient {
        public static async Task<(bool ok, string rawJson, ActivationResponseV2 response)> ActivateV2Async(string fingerprint, string? clientToken) {
            using HttpClient httpClient = new HttpClient();
            // A 10-second timeout covers the whole request; if it expires, the exception is caught
            // below and becomes NETWORK_ERROR.
            httpClient.Timeout = TimeSpan.FromSeconds(10);

            var body = new ActivationRequestV2 {
                Fingerprint = fingerprint,
                ClientVersion = "1.0.0",
                ClientToken = clientToken
            };

            string json = JsonSerializer.Serialize(body);
            using var content = new StringContent(json, Encoding.UTF8, "application/json");

            try {
                using var response = await httpClient.PostAsync(Environment.GetEnvironmentVariable("FENDATOR_LICENSE_URL") ?? "https://licensing.example/api/v2/activate", content);
                string responseJson = await response.Content.ReadAsStringAsync();

                ActivationResponseV2? parsed = null;
                try {
                    // Malformed JSON is swallowed here so that it reaches the INVALID_RESPONSE
                    // branch instead of the outer catch.
                    parsed = JsonSerializer.Deserialize<ActivationResponseV2>(responseJson);
                } catch (JsonException) {
                }

                // A JSON null literal parses to null, and "{}" parses with no Status; both count
                // as invalid, but the raw body is still returned.
                if (parsed is null || string.IsNullOrWhiteSpace(parsed.Status))
                    return (false, responseJson, new ActivationResponseV2 { Status = "error", Code = "INVALID_RESPONSE", Message = "The license server returned an invalid response." });

                // Success needs both a 2xx HTTP status and a Status of exactly "ok"
                // (case-sensitive, so "OK" fails); the parsed response is returned either way.
                bool success = response.IsSuccessStatusCode && string.Equals(parsed.Status, "ok", StringComparison.Ordinal);
                return (success, responseJson, parsed);
            } catch (Exception ex) {
                // Raw JSON is empty here because no body was read.
                return (false, string.Empty, new ActivationResponseV2 { Status = "error", Code = "NETWORK_ERROR", Message = ex.Message });
            }
        }
    }
}
