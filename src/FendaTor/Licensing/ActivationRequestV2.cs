using System.Text.Json.Serialization;

namespace FendaTor.Licensing
{
    /// <summary>
    /// Request for activating a license.
    /// The client_token is optional and is omitted when null.
    /// </summary>
    public sealed class ActivationRequestV2
    {
        /// <summary>
        /// Omitted from the JSON when null.
        /// </summary>
        [JsonPropertyName("client_token")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string? ClientToken { get; init; }

        [JsonPropertyName("fingerprint")]
        public string Fingerprint { get; init; } = string.Empty;

        [JsonPropertyName("client_version")]
        public string ClientVersion { get; init; } = string.Empty;
    }
}
