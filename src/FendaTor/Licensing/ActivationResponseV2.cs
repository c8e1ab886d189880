/*
 * JSON shape of an activation reply. LicenseValidatorV2 accepts it only when Status is exactly
 * "ok" and License is present, and it passes Signature on to the signature check.
 */
using System.Text.Json.Serialization;

namespace FendaTor.Licensing;

public sealed class ActivationResponseV2
{
    [JsonPropertyName("status")]
    public string Status { get; init; } = string.Empty;

    [JsonPropertyName("code")]
    public string? Code { get; init; }

    [JsonPropertyName("message")]
    public string? Message { get; init; }

    [JsonPropertyName("license")]
    public LicensePayloadV2? License { get; init; }

    [JsonPropertyName("signature")]
    public string? Signature { get; init; }
}
