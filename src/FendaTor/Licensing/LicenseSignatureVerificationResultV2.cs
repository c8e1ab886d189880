/*
 * Outcome of an RSA signature check. It can only be created through Valid, which carries
 * LicenseValidationErrorV2.None and an empty message, or through Invalid, which carries the error
 * and message that LicenseValidatorV2 copies into its own result.
 */
namespace FendaTor.Licensing;

public sealed class LicenseSignatureVerificationResultV2
{
    public bool IsValid { get; }
    public LicenseValidationErrorV2 Error { get; }
    public string Message { get; }

    private LicenseSignatureVerificationResultV2(
        bool isValid,
        LicenseValidationErrorV2 error,
        string message)
    {
        IsValid = isValid;
        Error = error;
        Message = message;
    }

    public static LicenseSignatureVerificationResultV2 Valid() =>
        new(
            true,
            LicenseValidationErrorV2.None,
            string.Empty);

    public static LicenseSignatureVerificationResultV2 Invalid(
        LicenseValidationErrorV2 error,
        string message) =>
        new(false, error, message);
}
