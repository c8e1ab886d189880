using System;
using System.Linq;
using System.Security.Cryptography;

namespace FendaTor.Licensing;

/// <summary>
/// net48 has no RSA.ImportFromPem. This reads a "PUBLIC KEY" PEM (an X.509 SubjectPublicKeyInfo
/// holding an RSA key) into RSAParameters. Like the framework method, text without such a PEM
/// throws ArgumentException and a malformed key throws CryptographicException.
/// </summary>
internal static class RsaPemCompat
{
    private const string Header = "-----BEGIN PUBLIC KEY-----";
    private const string Footer = "-----END PUBLIC KEY-----";

    // 1.2.840.113549.1.1.1 (rsaEncryption)
    private static readonly byte[] RsaEncryptionOid = { 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x01 };

    public static void ImportFromPem(this RSA rsa, string input)
    {
        int start = input.IndexOf(Header, StringComparison.Ordinal);
        int end = start < 0 ? -1 : input.IndexOf(Footer, start, StringComparison.Ordinal);
        if (end < 0)
            throw new ArgumentException("No supported key formats were found.", nameof(input));

        byte[] der;
        try
        {
            der = Convert.FromBase64String(input.Substring(start + Header.Length, end - start - Header.Length));
        }
        catch (FormatException ex)
        {
            throw new ArgumentException("The PEM contents are not valid Base64.", nameof(input), ex);
        }

        int pos = 0;
        ReadHeader(der, ref pos, 0x30);                       // SubjectPublicKeyInfo
        int algorithmLength = ReadHeader(der, ref pos, 0x30); // AlgorithmIdentifier
        int algorithmEnd = pos + algorithmLength;
        int oidLength = ReadHeader(der, ref pos, 0x06);
        if (!der.Skip(pos).Take(oidLength).SequenceEqual(RsaEncryptionOid))
            throw new CryptographicException("The public key is not an RSA key.");
        pos = algorithmEnd;                                   // skips the NULL parameters
        if (ReadHeader(der, ref pos, 0x03) < 1 || der[pos++] != 0) // BIT STRING, no unused bits
            throw new CryptographicException("The public key bit string is malformed.");
        ReadHeader(der, ref pos, 0x30);                       // RSAPublicKey
        byte[] modulus = ReadUnsignedInteger(der, ref pos);
        byte[] exponent = ReadUnsignedInteger(der, ref pos);

        rsa.ImportParameters(new RSAParameters { Modulus = modulus, Exponent = exponent });
    }

    /// <summary>
    /// Reads a DER tag and length and leaves pos at the contents; returns the content length.
    /// </summary>
    private static int ReadHeader(byte[] der, ref int pos, byte expectedTag)
    {
        if (pos + 2 > der.Length || der[pos++] != expectedTag)
            throw new CryptographicException("The public key is not valid DER.");

        int length = der[pos++];
        if (length >= 0x80)
        {
            int count = length & 0x7F;
            if (count < 1 || count > 3 || pos + count > der.Length)
                throw new CryptographicException("The public key is not valid DER.");
            length = 0;
            while (count-- > 0)
                length = (length << 8) | der[pos++];
        }

        if (length > der.Length - pos)
            throw new CryptographicException("The public key is not valid DER.");
        return length;
    }

    /// <summary>
    /// RSAParameters wants big-endian magnitudes without the DER sign byte.
    /// </summary>
    private static byte[] ReadUnsignedInteger(byte[] der, ref int pos)
    {
        int length = ReadHeader(der, ref pos, 0x02);
        int start = pos;
        pos += length;
        while (length > 1 && der[start] == 0)
        {
            start++;
            length--;
        }

        var value = new byte[length];
        Array.Copy(der, start, value, 0, length);
        return value;
    }
}
