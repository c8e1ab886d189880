/*
 * Lists license validation outcomes: None for no error, followed by failures in activation,
 * required fields, signatures, fingerprints, tier, and dates.
 */
using System.Security.Cryptography;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace FendaTor.Licensing;

public enum LicenseValidationErrorV2
{
    None,
    ActivationFailed,
    MissingLicense,
    UnsupportedLicenseVersion,
    MissingRequiredField,
    InvalidCanonicalValue,
    MissingSignature,
    InvalidSignatureEncoding,
    UnknownKeyId,
    InvalidPublicKey,
    SignatureMismatch,
    InvalidClientToken,
    InvalidFingerprint,
    FingerprintMismatch,
    InvalidTier,
    InvalidIssuedAt,
    InvalidExpiresAt,
    /// <summary>
    /// Adding new members after Expired leaves the numeric values of the existing members
    /// unchanged.
    /// </summary>
    Expired
}
