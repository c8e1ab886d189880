/*
 * Checks a hex HMAC-SHA256 of a JSON payload against a given signature, using the UTF-8 bytes of a
 * shared secret as the key.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace FendaTor.Licensing;

public static class HmacHelper
{
    public static bool Verify(string payloadJson, string signatureHex, string secret)
    {
        var key = Encoding.UTF8.GetBytes(secret);
        using var hmac = new HMACSHA256(key);

        var payloadBytes = Encoding.UTF8.GetBytes(payloadJson);
        var hash = hmac.ComputeHash(payloadBytes);
        // The comparison is on lowercase hex text with no dashes, so an uppercase signatureHex
        // fails, and FixedTimeEquals also returns false when the lengths differ.
        var computed = BitConverter
            .ToString(hash)
            .Replace("-", "")
            .ToLowerInvariant();

        return CryptographicOperations.FixedTimeEquals(Encoding.UTF8.GetBytes(computed), Encoding.UTF8.GetBytes(signatureHex));
    }
}
