/*
 * Checks a license's RSA signature against the public key selected by its KeyId. The checks run in
 * a fixed order: signature present, no whitespace, key known, Base64 decodes, signature matches.
 * The first failure comes back as an Invalid result, while a null license throws. The signed bytes
 * are the UTF-8 form of LicenseCanonicalizerV2.Build, so the signer must produce exactly the same
 * text.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace FendaTor.Licensing;

public sealed class LicenseSignatureVerifierV2
{
    private readonly LicensePublicKeyRingV2 _publicKeyRing;

    public LicenseSignatureVerifierV2(
        LicensePublicKeyRingV2 publicKeyRing)
    {
        _publicKeyRing = publicKeyRing
            ?? throw new ArgumentNullException(nameof(publicKeyRing));
    }

    public LicenseSignatureVerificationResultV2 Verify(
        LicensePayloadV2 license,
        string? signatureBase64)
    {
        ArgumentNullException.ThrowIfNull(license);

        if (string.IsNullOrWhiteSpace(signatureBase64))
        {
            return LicenseSignatureVerificationResultV2.Invalid(
                LicenseValidationErrorV2.MissingSignature,
                "The V2 license signature is missing.");
        }

        // Convert.FromBase64String skips whitespace, so without this check a signature split by
        // spaces or line breaks would still decode. Such input is refused as not canonical.
        if (signatureBase64.Any(char.IsWhiteSpace))
        {
            return LicenseSignatureVerificationResultV2.Invalid(
                LicenseValidationErrorV2.InvalidSignatureEncoding,
                "The V2 license signature is not canonical Base64.");
        }

        // The key is looked up before decoding, so an unknown KeyId is reported as such even when
        // the signature text is also bad.
        if (!_publicKeyRing.TryGetPublicKey(license.KeyId, out var publicKeyPem))
        {
            return LicenseSignatureVerificationResultV2.Invalid(
                LicenseValidationErrorV2.UnknownKeyId,
                "The V2 license references an unknown signing key.");
        }

        byte[] signature;
        try
        {
            signature = Convert.FromBase64String(signatureBase64);
        }
        catch (FormatException)
        {
            return LicenseSignatureVerificationResultV2.Invalid(
                LicenseValidationErrorV2.InvalidSignatureEncoding,
                "The V2 license signature is not valid Base64.");
        }

        // A false from VerifyData means a mismatch. A CryptographicException anywhere in this
        // block is reported as InvalidPublicKey, and so is an ArgumentException such as
        // ImportFromPem raises on text containing no PEM.
        try
        {
            var canonicalPayload = LicenseCanonicalizerV2.Build(license);
            var payloadBytes = Encoding.UTF8.GetBytes(canonicalPayload);

            using var rsa = RSA.Create();
            rsa.ImportFromPem(publicKeyPem);

            // Uses RSA with SHA-256 and PKCS#1 v1.5 padding; the signer has to use the same
            // scheme.
            var verified = rsa.VerifyData(
                payloadBytes,
                signature,
                HashAlgorithmName.SHA256,
                RSASignaturePadding.Pkcs1);

            return verified
                ? LicenseSignatureVerificationResultV2.Valid()
                : LicenseSignatureVerificationResultV2.Invalid(
                    LicenseValidationErrorV2.SignatureMismatch,
                    "The V2 license signature is invalid.");
        }
        catch (CryptographicException)
        {
            return LicenseSignatureVerificationResultV2.Invalid(
                LicenseValidationErrorV2.InvalidPublicKey,
                "The configured V2 public key could not be used.");
        }
        catch (ArgumentException)
        {
            return LicenseSignatureVerificationResultV2.Invalid(
                LicenseValidationErrorV2.InvalidPublicKey,
                "The configured V2 public key is malformed.");
        }
    }
}
