/*
 * Builds a machine fingerprint by joining the results of GetCpuId and GetBaseBoardId with "|" and
 * hashing that text.
 */
using System.Management;
using System.Security.Cryptography;
using System.Text;

namespace FendaTor.Licensing;

public static partial class FingerprintProvider
{
    public static string GetFingerprint()
    {
        string cpu = GetCpuId();
        string mb = GetBaseBoardId();
        return Hash(cpu + "|" + mb);
    }
    /// <summary>
    /// Returns the SHA-256 of the UTF-8 text as 64 lowercase hex characters ("x2" per byte), which
    /// is the form LicenseValidatorV2 requires for fingerprints.
    /// </summary>
    private static string Hash(string input)
    {
        using var sha = SHA256.Create();
        var bytes = sha.ComputeHash(Encoding.UTF8.GetBytes(input));

        var sb = new StringBuilder(64);
        foreach (var b in bytes)
            sb.Append(b.ToString("x2"));

        return sb.ToString();
    }
}
