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
    // Well-formed base64 of the right length for the built-in RSA key, but no signature of it.
    private const string TestSignature = "iNcDOK2hTY1cPgxLJtlGBfhzX38AVcUeCQlUgxdWqZWP7Wfrt0Fdxyj2hJ+K0citppZsBBrJ8nakntyvOVyUk+0IjydjOv6OOe2Qn4ne0xsvvqZ3zw0j56sbLRNc/gUiKOXWffglWHCFjOALZUTuZ1n6kM2NneOGZnofxIeZ+N4hv6Dbqt8kUbupgEtBzobiuJVYkRnBAyKHjvUYkhB6z/3TRfqnlfr5i/IVtN/lFtGNENVLT1qc2joU16KAPgHPJjNvtQN77rMN70YJEW8E8JPiZyNx46Dze9ZhnjHUdvWBaFiuek/PtktQPM5pfwqbB+OaoObHgyqLmPRNyK5p9Q==";
    private static readonly string OtherMachine = string.Concat(Enumerable.Repeat("ab", 32));

    private static LicensePayloadV2 Payload(string keyId, string? fingerprint = null) => new()
    {
        LicenseVersion = 2, KeyId = keyId, ClientToken = "6f1c2b9e-3d4a-4b7c-9e21-0a5f8d7c6b43",
        Tier = "pro", Fingerprint = fingerprint ?? OtherMachine, IssuedAt = "2026-01-05T10:00:00Z",
    };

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

        var otherMachine = new ActivationResponseV2 { Status = "ok", License = Payload(LicensePublicKeysV2.FendaTorNovember2026KeyId), Signature = TestSignature };
        foreach (string text in new[] { "{ \"status\": \"ok\", \"license\": [1, 2", JsonSerializer.Serialize(forged), JsonSerializer.Serialize(otherMachine) })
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
