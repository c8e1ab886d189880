/*
 * Builds the default validator: the embedded key ring, a signature verifier over it, and the
 * default "free"/"pro" tier set.
 */
namespace FendaTor.Licensing;

public static class LicenseV2
{
    public static LicenseValidatorV2 CreateValidator()
    {
        var signatureVerifier = new LicenseSignatureVerifierV2(
            LicensePublicKeysV2.CreateDefaultKeyRing());

        return new LicenseValidatorV2(signatureVerifier);
    }
}
