/*
 * Result of full license validation. Valid keeps the payload and the parsed times and also builds
 * a LicenseStateV2 from them. Invalid carries only the error and message and leaves License, State
 * and both times null, so callers check IsValid before reading them.
 */
using System;

namespace FendaTor.Licensing;

public sealed class LicenseValidationResultV2
{
    public bool IsValid { get; }
    public LicenseValidationErrorV2 Error { get; }
    public string Message { get; }
    public LicensePayloadV2? License { get; }
    public LicenseStateV2? State { get; }
    public DateTimeOffset? IssuedAtUtc { get; }
    public DateTimeOffset? ExpiresAtUtc { get; }

    private LicenseValidationResultV2(
        bool isValid,
        LicenseValidationErrorV2 error,
        string message,
        LicensePayloadV2? license,
        LicenseStateV2? state,
        DateTimeOffset? issuedAtUtc,
        DateTimeOffset? expiresAtUtc)
    {
        IsValid = isValid;
        Error = error;
        Message = message;
        License = license;
        State = state;
        IssuedAtUtc = issuedAtUtc;
        ExpiresAtUtc = expiresAtUtc;
    }

    /// <summary>
    /// expiresAtUtc is null for a license with no expiry, and that is still a valid result, so a
    /// null ExpiresAtUtc alone does not signal failure.
    /// </summary>
    public static LicenseValidationResultV2 Valid(
        LicensePayloadV2 license,
        DateTimeOffset issuedAtUtc,
        DateTimeOffset? expiresAtUtc) =>
        new(
            isValid: true,
            error: LicenseValidationErrorV2.None,
            message: string.Empty,
            license: license,
            state: new LicenseStateV2(
                license,
                issuedAtUtc,
                expiresAtUtc),
            issuedAtUtc: issuedAtUtc,
            expiresAtUtc: expiresAtUtc);

    public static LicenseValidationResultV2 Invalid(
        LicenseValidationErrorV2 error,
        string message) =>
        new(
            isValid: false,
            error: error,
            message: message,
            license: null,
            state: null,
            issuedAtUtc: null,
            expiresAtUtc: null);
}
