/*
 * Loads cutting defaults from a JSON file. A missing file is created with fresh defaults. An
 * unreadable or invalid file is moved aside under a timestamped name, replaced by defaults and
 * reported through warningMessage.
 */
using System;
using System.IO;
using System.Text.Json;

namespace FendaTor.Core.Settings
{
    public static class CuttingDefaultsService
    {
        public static CuttingDefaults Load(out string warningMessage)
        {
            warningMessage = null;
            // EnsureDataFolders runs outside the try, so its exceptions reach the caller instead
            // of triggering the reset.
            AppCore.EnsureDataFolders();

            // CASE 1 — File does not exist → normal first-run behavior
            if (!File.Exists(AppCore.CuttingDefaultsFile))
            {
                var defaults = new CuttingDefaults();
                Save(defaults);
                return defaults;
            }

            // CASE 2 — File exists → try to load JSON
            try
            {
                var json = File.ReadAllText(AppCore.CuttingDefaultsFile);
                var result = JsonSerializer.Deserialize<CuttingDefaults>(json);

                // Deserialize returns null for a JSON literal null; throwing sends that case
                // through the same reset path.
                if (result == null)
                    throw new Exception("Deserialized CuttingDefaults is null");

                return result;
            }
            catch (Exception ex)
            {
                // Back up corrupt file
                try
                {
                    var backupPath = AppCore.CuttingDefaultsFile +
                                     ".corrupt_" +
                                     DateTime.Now.ToString("yyyyMMdd_HHmmss");

                    // If the move fails, for example because a backup with the same
                    // second-precision name exists, the file stays in place and is overwritten by
                    // Save below.
                    File.Move(AppCore.CuttingDefaultsFile, backupPath);
                }
                catch { }

                // Provide warning text upward
                warningMessage = "Cutting defaults file was invalid and has been reset to defaults.\r\n" +
                                 "Reason: " + ex.Message;

                // Replace with fresh defaults
                var fallback = new CuttingDefaults();
                Save(fallback);

                return fallback;
            }
        }

        /// <summary>
        /// Write errors are caught and discarded, so Load still returns defaults even when they
        /// could not be written.
        /// </summary>
        public static void Save(CuttingDefaults defaults)
        {
            AppCore.EnsureDataFolders();
            try
            {
                var json = JsonSerializer.Serialize(defaults, new JsonSerializerOptions { WriteIndented = true });
                File.WriteAllText(AppCore.CuttingDefaultsFile, json);
            }
            catch { }
        }

        public static void ValidateJSON(CuttingDefaults defaults)
        {
        }
    }
}
