/*
 * Reads and writes ProgramSettings as indented JSON in programsettings.json under
 * AppCore.AppDataFolder. Load creates the file with defaults when it is missing. Any exception
 * while loading, including from folder creation, moves the existing file aside with a timestamp
 * suffix and returns freshly saved defaults with a warning. Save never throws.
 */
using System;
using System.IO;
using System.Text.Json;

namespace FendaTor.Core.Settings
{
    public static class ProgramSettingsService
    {
        private static string SettingsPath =>
            Path.Combine(AppCore.AppDataFolder, "programsettings.json");

        public static ProgramSettings Load(out string warningMessage)
        {
            warningMessage = null;

            try
            {
                // Folder creation sits inside the try, so a failure here also leads to the reset
                // path below.
                Directory.CreateDirectory(AppCore.AppDataFolder);

                // CASE 1 — File missing → create defaults
                if (!File.Exists(SettingsPath))
                {
                    var def = new ProgramSettings();
                    // Save swallows write errors, so the defaults are returned even if they were
                    // not stored.
                    Save(def);
                    return def;
                }

                // CASE 2 — File exists → try load
                var json = File.ReadAllText(SettingsPath);
                var settings = JsonSerializer.Deserialize<ProgramSettings>(json);

                // A JSON literal null deserializes to null; throwing routes it to the reset path.
                if (settings == null)
                    throw new Exception("ProgramSettings deserialized as null.");

                return settings;
            }
            catch (Exception ex)
            {
                // BACKUP corrupted file if possible
                TryBackupCorruptFile();

                // Replace with new defaults
                warningMessage =
                    "The 'programsettings.json' file was invalid and has been reset to defaults.\r\n" +
                    "Reason: " + ex.Message;

                var fallback = new ProgramSettings();
                Save(fallback);

                return fallback;
            }
        }

        public static void Save(ProgramSettings settings)
        {
            try
            {
                Directory.CreateDirectory(AppCore.AppDataFolder);

                var json = JsonSerializer.Serialize(
                    settings,
                    new JsonSerializerOptions { WriteIndented = true }
                );

                File.WriteAllText(SettingsPath, json);
            }
            catch
            {
                // Intentionally swallow errors — avoid crashing app
            }
        }

        private static void TryBackupCorruptFile()
        {
            try
            {
                // The catch in Load can be reached with no file present, such as when the folder
                // cannot be created, so there may be nothing to move.
                if (!File.Exists(SettingsPath))
                    return;

                var backupName = SettingsPath + ".corrupt_" +
                                 DateTime.Now.ToString("yyyyMMdd_HHmmss");

                File.Move(SettingsPath, backupName);
            }
            catch
            {
                // Ignore — not critical
            }
        }
    }
}
