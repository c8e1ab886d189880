/*
 * Signed license fields as they appear in JSON under snake_case names. LicenseCanonicalizerV2
 * writes them into the signed text, and LicenseValidatorV2 checks them.
 */
using System.Text.Json.Serialization;

namespace FendaTor.Licensing;

public sealed class LicensePayloadV2
{
    [JsonPropertyName("license_version")]
    public int LicenseVersion { get; init; }

    [JsonPropertyName("key_id")]
    public string KeyId { get; init; } = string.Empty;

    [JsonPropertyName("client_token")]
    public string ClientToken { get; init; } = string.Empty;

    [JsonPropertyName("tier")]
    public string Tier { get; init; } = string.Empty;

    [JsonPropertyName("fingerprint")]
    public string Fingerprint { get; init; } = string.Empty;

    [JsonPropertyName("issued_at")]
    public string IssuedAt { get; init; } = string.Empty;

    /// <summary>
    /// Null means no expiry: the validator then skips the expiry check, and the canonical text
    /// contains the word null.
    /// </summary>
    [JsonPropertyName("expires_at")]
    public string? ExpiresAt { get; init; }
}
