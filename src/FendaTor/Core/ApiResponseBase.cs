/*
 * Base for JSON API responses, mapping the "status" and "message" fields to init-only properties.
 */
using System.Text.Json.Serialization;

namespace FendaTor.Core
{
    public abstract class ApiResponseBase
    {
        [JsonPropertyName("status")]
        public string? Status { get; init; }

        [JsonPropertyName("message")]
        public string? Message { get; init; }
    }
}
