/*
 * Immutable snapshot of a validated license payload with parsed issue and expiry times.
 * LicenseValidationResultV2.Valid constructs it, and the constructor is internal to the assembly.
 */
using System;

namespace FendaTor.Licensing;

public sealed class LicenseStateV2
{
    public int LicenseVersion { get; }
    public string KeyId { get; }
    public string ClientToken { get; }
    public string Tier { get; }
    public string Fingerprint { get; }
    public DateTimeOffset IssuedAtUtc { get; }
    public DateTimeOffset? ExpiresAtUtc { get; }

    /// <summary>
    /// Uses ordinal comparison: only the exact lowercase "free" or "pro" matches, unlike the
    /// case-insensitive checks in LicenseState.
    /// </summary>
    public bool IsFree =>
        string.Equals(
            Tier,
            "free",
            StringComparison.Ordinal);

    public bool IsPro =>
        string.Equals(
            Tier,
            "pro",
            StringComparison.Ordinal);

    internal LicenseStateV2(
        LicensePayloadV2 license,
        DateTimeOffset issuedAtUtc,
        DateTimeOffset? expiresAtUtc)
    {
        LicenseVersion = license.LicenseVersion;
        KeyId = license.KeyId;
        ClientToken = license.ClientToken;
        Tier = license.Tier;
        Fingerprint = license.Fingerprint;
        IssuedAtUtc = issuedAtUtc;
        ExpiresAtUtc = expiresAtUtc;
    }
}
