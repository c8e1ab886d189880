/*
 * Maps key IDs to PEM public keys with ordinal, case-sensitive matching. The signature verifier
 * looks up a license's KeyId here.
 */
using System;
using System.Collections.Generic;

namespace FendaTor.Licensing;

public sealed class LicensePublicKeyRingV2
{
    private readonly Dictionary<string, string> _publicKeys =
        new(StringComparer.Ordinal);

    public LicensePublicKeyRingV2()
    {
    }

    /// <summary>
    /// Each pair goes through Add, so a blank entry or a repeated key ID throws while the ring is
    /// being built.
    /// </summary>
    public LicensePublicKeyRingV2(
        IEnumerable<KeyValuePair<string, string>> publicKeys)
    {
        ArgumentNullException.ThrowIfNull(publicKeys);

        foreach (var publicKey in publicKeys)
            Add(publicKey.Key, publicKey.Value);
    }

    public void Add(string keyId, string publicKeyPem)
    {
        if (string.IsNullOrWhiteSpace(keyId))
            throw new ArgumentException("A V2 license key ID is required.", nameof(keyId));

        if (string.IsNullOrWhiteSpace(publicKeyPem))
            throw new ArgumentException("A V2 public key PEM is required.", nameof(publicKeyPem));

        // Dictionary.Add throws ArgumentException when keyId is already present, so an existing ID
        // cannot be replaced without notice.
        _publicKeys.Add(keyId, publicKeyPem);
    }

    /// <summary>
    /// A blank or unknown ID returns false and sets publicKeyPem to an empty string.
    /// </summary>
    public bool TryGetPublicKey(string keyId, out string publicKeyPem)
    {
        if (!string.IsNullOrWhiteSpace(keyId) &&
            _publicKeys.TryGetValue(keyId, out var key))
        {
            publicKeyPem = key;
            return true;
        }

        publicKeyPem = string.Empty;
        return false;
    }
}
