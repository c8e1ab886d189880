using System.Text.Json;
using FendaTor.Core;
using FendaTor.Core.Settings;
using FendaTor.Licensing;
using Xunit;

namespace FendaTor.Tests;

/// <summary>
/// The licence as Form1 loads it (ApexClass.InitializeLicense) and the settings files as it loads
/// them at start.
/// </summary>
[Collection("AppData")]
public class CoreTests
{
    // A key made for these tests only; TestSignature signs Payload(TestKeyId) with it, so the
    // verifier can be shown to accept a good signature and refuse everything else.
    private const string TestKeyId = "tests-2026";
    private const string TestPublicKeyPem = """
-----BEGIN PUBLIC KEY-----
MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAs1eArV25nsYp7d7eeFLZ
WkxfPETgypWnM6j9p52vhHHxNf7g4YrpbWa4kffttHdFgHAqq+p2yyPzTDR/rR2V
e4rTxK+I8r990pKGBNiLhnC0JY1RLrmT0wFur9yyD+0YYEtZuQY8+HxK5q5TkHuB
CMMMUaMgqH12pokHFp6GJ2+JNFQJjV5JKIybpzUh8SiZHtxrTkR5hi9JiPlOV+M+
BPn56I7jK8keprMHfq9wXrcOk5Nf6Wqzc9qpcU41Hax/fpMtg4dzQpTU3TQo+KXs
SIRgz0aZt3by/8mjiAkm4n4Sj3T4BegEGp57nqnY3RrLG4hjmfXknF7y++lTZ5Kd
gQIDAQAB
-----END PUBLIC KEY-----
""";
    private const string TestSignature = "iNcDOK2hTY1cPgxLJtlGBfhzX38AVcUeCQlUgxdWqZWP7Wfrt0Fdxyj2hJ+K0citppZsBBrJ8nakntyvOVyUk+0IjydjOv6OOe2Qn4ne0xsvvqZ3zw0j56sbLRNc/gUiKOXWffglWHCFjOALZUTuZ1n6kM2NneOGZnofxIeZ+N4hv6Dbqt8kUbupgEtBzobiuJVYkRnBAyKHjvUYkhB6z/3TRfqnlfr5i/IVtN/lFtGNENVLT1qc2joU16KAPgHPJjNvtQN77rMN70YJEW8E8JPiZyNx46Dze9ZhnjHUdvWBaFiuek/PtktQPM5pfwqbB+OaoObHgyqLmPRNyK5p9Q==";
    private static readonly string OtherMachine = string.Concat(Enumerable.Repeat("ab", 32));

    private static LicensePayloadV2 Payload(string keyId, string? fingerprint = null, string tier = "pro") => new()
    {
        LicenseVersion = 2, KeyId = keyId, ClientToken = "6f1c2b9e-3d4a-4b7c-9e21-0a5f8d7c6b43",
        Tier = tier, Fingerprint = fingerprint ?? OtherMachine, IssuedAt = "2026-01-05T10:00:00Z",
    };

    [Fact]
    public void LicenceSignedForAnotherMachineOrAlteredIsRefused()
    {
        var validator = new LicenseValidatorV2(new LicenseSignatureVerifierV2(new LicensePublicKeyRingV2(
            new[] { new KeyValuePair<string, string>(TestKeyId, TestPublicKeyPem) })));
        string here = FingerprintProvider.GetFingerprint();

        Assert.True(validator.Validate(Payload(TestKeyId), TestSignature, OtherMachine).IsValid);
        Assert.Equal(LicenseValidationErrorV2.FingerprintMismatch, validator.Validate(Payload(TestKeyId), TestSignature, here).Error);
        Assert.Equal(LicenseValidationErrorV2.SignatureMismatch, validator.Validate(Payload(TestKeyId, here), TestSignature, here).Error);
        Assert.Equal(LicenseValidationErrorV2.SignatureMismatch, validator.Validate(Payload(TestKeyId, tier: "free"), TestSignature, OtherMachine).Error);
    }

    [Fact]
    public void StoredLicenceThatIsGarbageOrForgedLeavesBasicLimits()
    {
        string appData = TestSupport.UseTemporaryAppData();
        Directory.CreateDirectory(appData);
        string licenceFile = Path.Combine(appData, "FendaTor.license.v2");
        string here = FingerprintProvider.GetFingerprint();
        var forged = new ActivationResponseV2 { Status = "ok", License = Payload(LicensePublicKeysV2.FendaTorNovember2026KeyId, here), Signature = TestSignature };

        // The built-in key is read and checks the signature (it is not refused as a bad key).
        Assert.Equal(LicenseValidationErrorV2.SignatureMismatch, LicenseV2.CreateValidator().Validate(forged, here).Error);

        foreach (string text in new[] { "{ \"status\": \"ok\", \"license\": [1, 2", JsonSerializer.Serialize(forged) })
        {
            File.WriteAllText(licenceFile, text);
            var apex = new ApexClass();
            apex.InitializeLicense();

            Assert.False(apex.License.IsValid);
            Assert.Equal(LicenseLimits.Basic().MaxContours, apex.Limits.MaxContours);
            Assert.Equal(LicenseLimits.Basic().MaxDrillHoles, apex.Limits.MaxDrillHoles);
            Assert.False(apex.Limits.AllowBottomLayer || apex.Limits.AllowEdgeCut || apex.Limits.AllowLaser);
        }
    }

    [Fact]
    public void MissingSettingsFilesLoadAsDefaultsAndAreWritten()
    {
        string appData = TestSupport.UseTemporaryAppData();

        ProgramSettings settings = ProgramSettingsService.Load(out string settingsWarning);
        CuttingDefaults defaults = CuttingDefaultsService.Load(out string defaultsWarning);

        // A missing file is a normal first run: defaults, no warning, and the file is written.
        Assert.Null(settingsWarning);
        Assert.Null(defaultsWarning);
        Assert.Equal(0.01m, settings.GeometryMatchToleranceMm);
        Assert.Equal(0.01, defaults.Clearing.ValidationTolerance);
        Assert.True(File.Exists(Path.Combine(appData, "programsettings.json")));
        Assert.True(File.Exists(AppCore.CuttingDefaultsFile));
    }

    [Fact]
    public void CorruptSettingsFilesLoadAsDefaultsWithAWarningAndAreKeptAside()
    {
        string appData = TestSupport.UseTemporaryAppData();
        Directory.CreateDirectory(appData);
        File.WriteAllText(Path.Combine(appData, "programsettings.json"), "{ \"TopLayerColorHex\": ");
        File.WriteAllText(AppCore.CuttingDefaultsFile, "null");

        ProgramSettings settings = ProgramSettingsService.Load(out string settingsWarning);
        CuttingDefaults defaults = CuttingDefaultsService.Load(out string defaultsWarning);

        Assert.Contains("reset to defaults", settingsWarning);
        Assert.Contains("reset to defaults", defaultsWarning);
        Assert.Equal(new ProgramSettings().TopLayerColorHex, settings.TopLayerColorHex);
        Assert.Equal(1, settings.ViewportColorSchemaVersion);
        Assert.Equal(new CuttingDefaults().Contouring.CutDepth, defaults.Contouring.CutDepth);
        Assert.Equal(2, Directory.GetFiles(appData, "*.corrupt_*").Length);
    }

    [Fact]
    public void OlderCuttingDefaultsAreMigratedAndAnOutOfRangeToleranceIsReset()
    {
        TestSupport.UseTemporaryAppData();
        AppCore.EnsureDataFolders();
        File.WriteAllText(AppCore.CuttingDefaultsFile,
            "{ \"Clearing\": { \"ValidationTolerance\": 0.5 }, \"SolderMaskRemoval\": { \"LaserBeamDiameter\": 0.07, \"LaserPowerPercent\": 35 } }");

        CuttingDefaults defaults = CuttingDefaultsService.Load(out string warning);

        Assert.Null(warning);
        Assert.Equal(0.01, defaults.Clearing.ValidationTolerance);
        Assert.Equal(0.07, defaults.LaserAblation.BeamDiameter);
        Assert.Equal(35, defaults.LaserAblation.SolderMask.PowerValue);
        Assert.Contains("\"LaserAblation\"", File.ReadAllText(AppCore.CuttingDefaultsFile));
    }
}
