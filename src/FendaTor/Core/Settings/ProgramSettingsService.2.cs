/*
 * Defines the global program settings and loads and saves them as indented JSON in
 * programsettings.json under the application data folder. Load creates the file with schema
 * version 1 when it is missing. For a file without a color schema version, it replaces all
 * renderer colors with the current defaults, stamps version 1 and saves. Any exception during load
 * moves the bad file to a timestamped backup, saves fresh defaults and reports the reason through
 * the out warning. ProgramColorPalette reads the hex color strings defined here.
 */
using System;
using System.IO;
using System.Text.Json;
using FendaTor.Cam.Manufacturing;

namespace FendaTor.Core.Settings
{
    /// <summary>
    /// Global program settings persisted as programsettings.json in the application data folder.
    /// New settings are append-only to ensure backwards compatibility.
    /// </summary>
    public sealed class ProgramSettings
    {
        public string ActivePostProcessorId { get; set; } = "generic-iso";        // ActivePostProcessorId
        /// <summary>
        /// Load treats a null value as a file whose sixteen color strings must be reset to current
        /// defaults. Because the initializer leaves it null, every instance Load creates sets it to
        /// 1 explicitly.
        /// </summary>
        public int? ViewportColorSchemaVersion { get; set; }

        // Renderer color palette.
        public string TopLayerColorHex { get; set; } = "#FF0000";                 // TopLayerColorHex
        public string BottomLayerColorHex { get; set; } = "#0000FF";              // BottomLayerColorHex
        public string TopZoneColorHex { get; set; } = "#8B0000";                  // TopZoneColorHex
        public string BottomZoneColorHex { get; set; } = "#00008B";               // BottomZoneColorHex
        public string PadsColorHex { get; set; } = "#C8823C";                     // PadsColorHex
        public string ViasColorHex { get; set; } = "#FFFF00";                     // ViasColorHex
        public string DrillHolesColorHex { get; set; } = "#000000";               // DrillHolesColorHex
        public string PcbSubstrateColorHex { get; set; } = "#228B22";             // PcbSubstrateColorHex
        public string CopperSubstrateColorHex { get; set; } = "#BA7739";          // CopperSubstrateColorHex
        public string ContoursColorHex { get; set; } = "#2F4F4F";                 // ContoursColorHex
        public string ExcellonHolesColorHex { get; set; } = "#FF00FF";            // ExcellonHolesColorHex
        public string ExcellonLabelsColorHex { get; set; } = "#000000";           // ExcellonLabelsColorHex
        public string EdgeCutSlotsColorHex { get; set; } = "#2F4F4F";             // EdgeCutSlotsColorHex
        public string SoldermaskRemovalColorHex { get; set; } = "#FF00FF";        // SoldermaskRemovalColorHex
        public string AlignmentPinsColorHex { get; set; } = "#FFFFFF";            // AlignmentPinsColorHex
        public string BackgroundColorHex { get; set; } = "#4C4C4C";               // BackgroundColorHex

        // Default project handling
        public string DefaultProjectFolder { get; set; } = "";                    // DefaultProjectFolder (blank -> Documents)
        public PreferredAlignmentPin FavoriteAlignmentPin { get; set; }


        // Session Options
        public bool AutoSaveEnabled { get; set; } = false;       // AutoSaveEnabled
        public bool ReopenLastProjectOnStartup { get; set; } = false; // ReopenLastProjectOnStartup
        public bool InvertMouseWheelZoom { get; set; }

        // GCode export & naming
        public string DefaultGcodeExportFolder { get; set; } = "";                // DefaultGCodeExportFolder (blank -> Documents)
        public string GCodeFilenameTemplate { get; set; } =
            "{JobType}{Delimiter}{Layer}{Delimiter}{IsMirrored}{Delimiter}{Date}";// GCodeFilenameTemplate
        public string GCodeFilenameDelimiter { get; set; } = "_";                 // GCodeFilenameDelimiter

        // Auto-save behavior
        public int AutoSaveIntervalMinutes { get; set; } = 5;
        public string DefaultSaveLocation { get; set; } = "";                     // DefaultSaveLocation
        public string DefaultImportFolder { get; set; } = "";                     // DefaultImportFolder
        public string DefaultBackupFolder { get; set; } = "";

        // Artwork / geometry import
        public decimal GeometryMatchToleranceMm { get; set; } = 0.0100m;          // GeometryMatchToleranceMm (10 µm)
        public string DefaultUnits { get; set; } = "mm";                          // DefaultUnits
        public string ArcTolerance { get; set; } = "";                            // ArcTolerance
        public string SegmentResolution { get; set; } = "";                       // SegmentResolution
        public bool AutoMatchExcellonFile { get; set; } = true;                   // AutoMatchExcellonFile
        public bool ShowWelcomePanel { get; set; } = true;
        public bool WarnBeforeMirroredGCode { get; set; } = true; 
        public MirrorXCoordinateMode DefaultMirrorXCoordinateMode { get; set; }
        // Diagnostics
        public bool EnableLogging { get; set; } = false;                          // EnableLogging
        public string LogFolderPath { get; set; } = "";
        public bool SplitManufacturingProgramIntoSeparateFiles { get; set; } = false;

    }

    public static class ProgramSettingsService
    {
        /// <summary>
        /// Built here rather than from AppCore.SettingsFile, which names a .ini file; both sit in
        /// the same folder, and this path is recomputed on every access.
        /// </summary>
        private static string SettingsPath => Path.Combine(AppCore.AppDataFolder, "programsettings.json");

        /// <summary>
        /// Always returns a usable instance; warningMessage is null unless the reset path ran, and
        /// the color reset does not set it.
        /// </summary>
        public static ProgramSettings Load(out string warningMessage)
        {
            warningMessage = null;

            try
            {
                // This sits inside the try, so a failure to create the folder is reported as an
                // invalid file and triggers the reset path, unlike the cutting defaults loader.
                Directory.CreateDirectory(AppCore.AppDataFolder);

                if (!File.Exists(SettingsPath))
                {
                    var created = new ProgramSettings
                        {
                        ViewportColorSchemaVersion = 1
                    };
                    Save(created);
                    return created;
                }

                string json = File.ReadAllText(SettingsPath);
                // Keys missing from the JSON keep their initializer values and unknown keys are
                // ignored, so a file lacking newer keys still loads; a literal null document is
                // converted to an exception.
                var loaded = JsonSerializer.Deserialize<ProgramSettings>(json);

                if (loaded == null)
                    throw new Exception("ProgramSettings deserialized as null.");

                // Example: a file holding "TopLayerColorHex":"#123456" but no
                // ViewportColorSchemaVersion comes back with TopLayerColorHex "#FF0000" and
                // version 1, and the change is saved; non-color settings are kept.
                if (!loaded.ViewportColorSchemaVersion.HasValue)
                {
                    ApplyLegacyRendererColors(loaded);
                    loaded.ViewportColorSchemaVersion = 1;
                    Save(loaded);
                }

                return loaded;
            }
            catch (Exception ex)
            {
                // Runs before Save so the unreadable file is moved aside first; if it cannot be
                // moved, Save writes over it.
                TryBackupCorruptFile();

                warningMessage =
                    $"The '{Path.GetFileName(SettingsPath)}' file was invalid and has been reset to defaults.\r\n" +
                    $"Reason: {ex.Message}";

                // A new instance replaces anything partly read, so every setting returns to its
                // initializer value.
                var fresh = new ProgramSettings
                    {
                    ViewportColorSchemaVersion = 1
                };
                Save(fresh);
                return fresh;
            }
        }


        /// <summary>
        /// Overwrites all sixteen color strings with the values of a new instance, discarding
        /// whatever colors the file held.
        /// </summary>
        private static void ApplyLegacyRendererColors(ProgramSettings settings)
        {
            var defaults = new ProgramSettings();
            settings.TopLayerColorHex = defaults.TopLayerColorHex;
            settings.BottomLayerColorHex = defaults.BottomLayerColorHex;
            settings.TopZoneColorHex = defaults.TopZoneColorHex;
            settings.BottomZoneColorHex = defaults.BottomZoneColorHex;
            settings.PadsColorHex = defaults.PadsColorHex;
            settings.ViasColorHex = defaults.ViasColorHex;
            settings.DrillHolesColorHex = defaults.DrillHolesColorHex;
            settings.PcbSubstrateColorHex = defaults.PcbSubstrateColorHex;
            settings.CopperSubstrateColorHex = defaults.CopperSubstrateColorHex;
            settings.ContoursColorHex = defaults.ContoursColorHex;
            settings.ExcellonHolesColorHex = defaults.ExcellonHolesColorHex;
            settings.ExcellonLabelsColorHex = defaults.ExcellonLabelsColorHex;
            settings.EdgeCutSlotsColorHex = defaults.EdgeCutSlotsColorHex;
            settings.SoldermaskRemovalColorHex = defaults.SoldermaskRemovalColorHex;
            settings.AlignmentPinsColorHex = defaults.AlignmentPinsColorHex;
            settings.BackgroundColorHex = defaults.BackgroundColorHex;
        }

        /// <summary>
        /// Creates the folder, serializes with indentation and replaces the whole file. Any
        /// exception, including a folder-creation failure, is swallowed, so callers get no signal
        /// that the write failed.
        /// </summary>
        public static void Save(ProgramSettings settings)
        {
            try
            {
                Directory.CreateDirectory(AppCore.AppDataFolder);
                string json = JsonSerializer.Serialize(settings, new JsonSerializerOptions
                    {
                    WriteIndented = true
                });
                File.WriteAllText(SettingsPath, json);
            }
            catch
            {
                // Failing silently is acceptable here
            }
        }

        /// <summary>
        /// Does nothing when the file is absent. Otherwise it renames the file with a local-time
        /// suffix to the second, and any error, such as an existing backup of the same name, is
        /// ignored.
        /// </summary>
        private static void TryBackupCorruptFile()
        {
            try
            {
                if (!File.Exists(SettingsPath))
                    return;

                string backupPath = SettingsPath + ".corrupt_" + DateTime.Now.ToString("yyyyMMdd_HHmmss");
                File.Move(SettingsPath, backupPath);
            }
            catch
            {
                // Ignore backup failures
            }
        }
    }
}
