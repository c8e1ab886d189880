/*
 * Turns a license payload into the exact text its RSA signature covers: seven key=value lines in a
 * fixed order, joined by "\n".
 */
using System;
using System.Globalization;

namespace FendaTor.Licensing;

public static class LicenseCanonicalizerV2
{
    public const int SupportedLicenseVersion = 2;

    public static string Build(LicensePayloadV2 license)
    {
        ArgumentNullException.ThrowIfNull(license);

        // Any change to the order, the keys or the separator changes the signed bytes. A null
        // ExpiresAt is written as the literal text null, and LicenseVersion is formatted with
        // invariant culture.
        return string.Join("\n",
            $"license_version={license.LicenseVersion.ToString(CultureInfo.InvariantCulture)}",
            $"key_id={license.KeyId}",
            $"client_token={license.ClientToken}",
            $"tier={license.Tier}",
            $"fingerprint={license.Fingerprint}",
            $"issued_at={license.IssuedAt}",
            $"expires_at={license.ExpiresAt ?? "null"}");
    }
}
