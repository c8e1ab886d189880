/*
 * Reads and writes one JSON file of laser calibration settings in the application data folder.
 * Load returns null with no warning when the file is absent. On a read, parse or structure failure
 * it renames the bad file aside and returns null with a warning text. After a good parse it fills
 * the overlap power from an older property name when the newer one is missing. TrySave writes a
 * sibling ".tmp" file, moves it over the real one, and reports failure through its result and out
 * parameter; only a null settings argument throws.
 */
using System;
using System.IO;
using System.Text.Json;
using FendaTor.Core;

namespace FendaTor.Forms.FormHelpers
{
    // Load and Save calibration settings
    internal static class LaserCalibrationSettingsService
    {
        /// <summary>
        /// Only the file name; the folder is taken from AppCore.AppDataFolder each time
        /// SettingsPath is read.
        /// </summary>
        private const string FileName = "LaserCalibrationSettings.json";

        private static string SettingsPath =>
            Path.Combine(AppCore.AppDataFolder, FileName);

        // Loads settings from disk.
        public static LaserCalibrationSettings? Load(out string? warningMessage)
        {
            warningMessage = null;
            AppCore.EnsureDataFolders();

            if (!File.Exists(SettingsPath))
                return null;

            try
            {
                var json = File.ReadAllText(SettingsPath);
                var settings = JsonSerializer.Deserialize<LaserCalibrationSettings>(json);

                // A JSON null root, or a null SolderMask, Overlap or Overlap.Samples, is treated
                // as corrupt and goes through the same catch path as a parse error.
                if (settings is null ||
                    settings.SolderMask is null ||
                    settings.Overlap is null ||
                    settings.Overlap.Samples is null)
                {
                    throw new InvalidDataException(
                        "The calibration settings structure is incomplete.");
                }

                // Runs only after the structure check, so settings.Overlap is known to be non-null
                // here.
                MigrateLegacyPowerValue(json, settings);
                return settings;
            }
            catch (Exception ex)
            {
                // Any exception, including the InvalidDataException thrown above, moves the file
                // aside, so the next Load finds no file and returns null without a warning.
                TryBackupCorruptFile();

                warningMessage =
                    $"The '{FileName}' file was invalid and could not be loaded.\r\n" +
                    $"Reason: {ex.Message}";

                return null;
            }
        }

        private static void MigrateLegacyPowerValue(
            string json,
            LaserCalibrationSettings settings)
        {
            // The text is parsed a second time because the typed object cannot tell a missing
            // PowerValue from one filled with its default of 10.
            using var document = JsonDocument.Parse(json);

            if (!document.RootElement.TryGetProperty("Overlap", out var overlapElement))
                return;

            // An explicit PowerValue always wins; the older property is used only when the new one
            // is absent.
            if (overlapElement.TryGetProperty("PowerValue", out _))
                return;

            // Example: {"Overlap":{"PowerPercent":40}} sets PowerValue to 40 instead of 10; a
            // non-integer value such as 40.5 fails TryGetInt32 and keeps the default.
            if (overlapElement.TryGetProperty("PowerPercent", out var legacyPower) &&
                legacyPower.TryGetInt32(out int powerValue))
            {
                // Only migrate the strength
                // Leave feed, overlap percentages, line width, and feature spacing unchanged
                settings.Overlap.PowerValue = powerValue;
            }
        }

        // Saves settings to disk.
        public static bool TrySave(
            LaserCalibrationSettings settings,
            out string? warningMessage)
        {
            ArgumentNullException.ThrowIfNull(settings);

            warningMessage = null;
            AppCore.EnsureDataFolders();

            var temporaryPath = SettingsPath + ".tmp";

            try
            {
                var options = new JsonSerializerOptions
                {
                    WriteIndented = true
                };

                var jsonText = JsonSerializer.Serialize(settings, options);

                // Writing the whole text to the temporary file first leaves the existing settings
                // file untouched if this step fails.
                File.WriteAllText(temporaryPath, jsonText);

                // Replaces the settings file only after the full text has been written.
                File.Move(
                    temporaryPath,
                    SettingsPath,
                    overwrite: true);

                return true;
            }
            catch (Exception ex)
            {
                TryDeleteTemporaryFile(temporaryPath);

                warningMessage =
                    "The laser calibration settings could not be saved.\r\n" +
                    $"Reason: {ex.Message}";

                return false;
            }
        }

        private static void TryBackupCorruptFile()
        {
            try
            {
                if (!File.Exists(SettingsPath))
                    return;

                // Local time to the second. If a backup with that name already exists, File.Move
                // without overwrite throws and the catch below leaves the file in place.
                var timestamp = DateTime.Now.ToString(
                    "yyyyMMdd_HHmmss");

                var backupPath =
                    SettingsPath + ".corrupt_" + timestamp;

                File.Move(SettingsPath, backupPath);
            }
            catch
            {
                // Invalid settings should never block application startup.
            }
        }

        /// <summary>
        /// Failures here are swallowed so that TrySave still returns false with the original error
        /// message.
        /// </summary>
        private static void TryDeleteTemporaryFile(string temporaryPath)
        {
            try
            {
                if (File.Exists(temporaryPath))
                    File.Delete(temporaryPath);
            }
            catch
            {
                // Ignore cleanup failures.
            }
        }
    }
}
