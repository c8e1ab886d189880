/*
 * Decides whether a license may be used on this machine. Validate on an activation response first
 * checks Status and that a license is present, then hands off to the payload overload. That
 * overload checks structure, the RSA signature, fingerprint and client-token format, the
 * fingerprint against the caller's, the tier, and the dates, stopping at the first failure.
 * Content fields are judged only after the signature passes. Dates must match one exact UTC
 * format, and expiry is measured against nowUtc or, if none is given, the current time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace FendaTor.Licensing;

public sealed class LicenseValidatorV2
{
    /// <summary>
    /// Accepts this exact shape only: a four-digit year through seconds, with a literal T and Z, no
    /// fractional seconds and no numeric offset such as +00:00.
    /// </summary>
    private const string UtcDateFormat = "yyyy-MM-dd'T'HH:mm:ss'Z'";

    private readonly LicenseSignatureVerifierV2 _signatureVerifier;
    private readonly HashSet<string> _allowedTiers;

    public LicenseValidatorV2(
        LicenseSignatureVerifierV2 signatureVerifier,
        IEnumerable<string>? allowedTiers = null)
    {
        _signatureVerifier = signatureVerifier
            ?? throw new ArgumentNullException(nameof(signatureVerifier));

        // A null argument gives the default set {"free","pro"}. Matching is ordinal, so "Pro" is
        // rejected, and an empty collection rejects every tier.
        _allowedTiers = new HashSet<string>(
            allowedTiers ?? ["free", "pro"],
            StringComparer.Ordinal);
    }

    public LicenseValidationResultV2 Validate(
        ActivationResponseV2 response,
        string expectedFingerprint,
        DateTimeOffset? nowUtc = null)
    {
        ArgumentNullException.ThrowIfNull(response);

        // The comparison is case-sensitive, so "OK" fails. The server's message is used when one
        // is present.
        if (!string.Equals(response.Status, "ok", StringComparison.Ordinal))
        {
            return LicenseValidationResultV2.Invalid(
                LicenseValidationErrorV2.ActivationFailed,
                response.Message ?? "The V2 activation response was not successful.");
        }

        if (response.License is null)
        {
            return LicenseValidationResultV2.Invalid(
                LicenseValidationErrorV2.MissingLicense,
                "The V2 activation response does not contain a license.");
        }

        return Validate(
            response.License,
            response.Signature,
            expectedFingerprint,
            nowUtc);
    }

    public LicenseValidationResultV2 Validate(
        LicensePayloadV2 license,
        string? signatureBase64,
        string? expectedFingerprint,
        DateTimeOffset? nowUtc = null)
    {
        ArgumentNullException.ThrowIfNull(license);

        // Must run before the signature check. LicenseCanonicalizerV2 joins fields with newlines,
        // so a line break inside a value could shift text across field boundaries in the signed
        // text.
        var structuralValidation = ValidateSignedStructure(license);

        if (structuralValidation is not null)
            return structuralValidation;

        var signatureValidation = _signatureVerifier.Verify(
            license,
            signatureBase64);

        if (!signatureValidation.IsValid)
        {
            return LicenseValidationResultV2.Invalid(
                signatureValidation.Error,
                signatureValidation.Message);
        }

        // Checked only after the signature passes, so this error and the ones below describe
        // signed content.
        if (!IsLowercaseSha256Fingerprint(license.Fingerprint))
        {
            return LicenseValidationResultV2.Invalid(
                LicenseValidationErrorV2.InvalidFingerprint,
                "The signed V2 license fingerprint is invalid.");
        }

        // The token must be in the hyphenated "D" form and survive an exact round trip.
        // Guid.ToString("D") writes lowercase hex, so an uppercase token parses but then fails the
        // comparison and is rejected.
        if (!Guid.TryParseExact(
                license.ClientToken,
                "D",
                out var clientToken) ||
            !string.Equals(
                license.ClientToken,
                clientToken.ToString("D", CultureInfo.InvariantCulture),
                StringComparison.Ordinal))
        {
            return LicenseValidationResultV2.Invalid(
                LicenseValidationErrorV2.InvalidClientToken,
                "The signed V2 client token is invalid.");
        }

        // The caller's fingerprint must itself be 64 lowercase hex characters. A null or uppercase
        // value is reported as FingerprintMismatch, not as a format error.
        if (!IsLowercaseSha256Fingerprint(expectedFingerprint) ||
            !string.Equals(
                license.Fingerprint,
                expectedFingerprint,
                StringComparison.Ordinal))
        {
            return LicenseValidationResultV2.Invalid(
                LicenseValidationErrorV2.FingerprintMismatch,
                "The V2 license belongs to another computer.");
        }

        if (!_allowedTiers.Contains(license.Tier))
        {
            return LicenseValidationResultV2.Invalid(
                LicenseValidationErrorV2.InvalidTier,
                "The signed V2 license tier is not supported.");
        }

        // IssuedAt only needs to parse; its value is not compared with the current time.
        if (!TryParseUtc(license.IssuedAt, out var issuedAtUtc))
        {
            return LicenseValidationResultV2.Invalid(
                LicenseValidationErrorV2.InvalidIssuedAt,
                "The signed V2 issue date is invalid.");
        }

        DateTimeOffset? expiresAtUtc = null;

        // A null ExpiresAt means no expiry and leaves expiresAtUtc null.
        if (license.ExpiresAt is not null)
        {
            if (!TryParseUtc(license.ExpiresAt, out var parsedExpiry))
            {
                return LicenseValidationResultV2.Invalid(
                    LicenseValidationErrorV2.InvalidExpiresAt,
                    "The signed V2 expiration date is invalid.");
            }

            expiresAtUtc = parsedExpiry;

            var referenceNowUtc = (nowUtc ?? DateTimeOffset.UtcNow)
                .ToUniversalTime();

            // An expiry exactly equal to the reference time already counts as expired.
            if (parsedExpiry <= referenceNowUtc)
            {
                return LicenseValidationResultV2.Invalid(
                    LicenseValidationErrorV2.Expired,
                    "The V2 license has expired.");
            }
        }

        return LicenseValidationResultV2.Valid(
            license,
            issuedAtUtc,
            expiresAtUtc);
    }

    /// <summary>
    /// Returns null when the structure is acceptable; otherwise returns the first failure found.
    /// </summary>
    private static LicenseValidationResultV2? ValidateSignedStructure(
        LicensePayloadV2 license)
    {
        if (license.LicenseVersion != LicenseCanonicalizerV2.SupportedLicenseVersion)
        {
            return LicenseValidationResultV2.Invalid(
                LicenseValidationErrorV2.UnsupportedLicenseVersion,
                "The V2 license version is not supported.");
        }

        string[] requiredFields =
        {
            license.KeyId,
            license.ClientToken,
            license.Tier,
            license.Fingerprint,
            license.IssuedAt
        };

        // IsNullOrWhiteSpace also catches nulls that JSON can put into these properties despite
        // their defaults. Running it first keeps ContainsLineBreak from ever receiving null.
        if (requiredFields.Any(string.IsNullOrWhiteSpace))
        {
            return LicenseValidationResultV2.Invalid(
                LicenseValidationErrorV2.MissingRequiredField,
                "The V2 license is missing a required signed field.");
        }

        // ExpiresAt is optional, so it is checked for line breaks only when present.
        if (requiredFields.Any(ContainsLineBreak) ||
            (license.ExpiresAt is not null && ContainsLineBreak(license.ExpiresAt)))
        {
            return LicenseValidationResultV2.Invalid(
                LicenseValidationErrorV2.InvalidCanonicalValue,
                "A V2 license field contains an invalid line break.");
        }

        return null;
    }

    private static bool ContainsLineBreak(string value) =>
        value.Contains('\r') ||
        value.Contains('\n');

    /// <summary>
    /// Requires exactly 64 characters from 0-9 or a-f, the shape FingerprintProvider produces.
    /// Null, or any uppercase letter, fails.
    /// </summary>
    private static bool IsLowercaseSha256Fingerprint(string? value) =>
        value is { Length: 64 } &&
        value.All(character =>
            character is >= '0' and <= '9' ||
            character is >= 'a' and <= 'f');

    /// <summary>
    /// AssumeUniversal combined with AdjustToUniversal yields an offset of zero. A null or wrongly
    /// formatted value returns false.
    /// </summary>
    private static bool TryParseUtc(
        string? value,
        out DateTimeOffset parsed) =>
        DateTimeOffset.TryParseExact(
            value,
            UtcDateFormat,
            CultureInfo.InvariantCulture,
            DateTimeStyles.AdjustToUniversal |
            DateTimeStyles.AssumeUniversal,
            out parsed);
}
