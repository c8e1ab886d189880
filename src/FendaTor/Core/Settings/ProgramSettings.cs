/*
 * Plain settings object with initial values for colors, folders, auto-save, startup, units,
 * tolerances and logging. ProgramSettingsService reads and writes it as JSON, so property names
 * act as file keys, and a renamed property loads with its initial value.
 */
namespace FendaTor.Core.Settings
{
    public sealed class ProgramSettings
    {
        // =============================================================
        // ==================== GENERAL PROGRAM SETTINGS ====================

        public string ActivePostProcessorId { get; set; } = "generic-iso";

        // Display colors
        public string TopLayerColorHex { get; set; } = "#C85C5C";
        /// <summary>
        /// Colors are kept as hex strings in #RRGGBB form; nothing in this class checks the format.
        /// </summary>
        public string BottomLayerColorHex { get; set; } = "#7FA2C9";
        public string PadsColorHex { get; set; } = "#D89B45";
        public string ViasColorHex { get; set; } = "#FFD700";
        public string PcbSubstrateColorHex { get; set; } = "#7CFC00";
        public string CopperSubstrateColorHex { get; set; } = "#DAA520";
        public string ContoursColorHex { get; set; } = "#000000";
        public string ExcellonHolesColorHex { get; set; } = "#B05AD1";
        public string ExcellonLabelsColorHex { get; set; } = "#CC6666";
        public string EdgeCutSlotsColorHex { get; set; } = "#808080";
        public string SoldermaskRemovalColorHex { get; set; } = "#A64AC9";
        public string AlignmentPinsColorHex { get; set; } = "#FFFFFF";
        public string BackgroundColorHex { get; set; } = "#000000";

        // Folders
        public string DefaultProjectFolder { get; set; } = "";
        public string DefaultGcodeExportFolder { get; set; } = "";
        public string DefaultImportFolder { get; set; } = "";
        public string DefaultBackupFolder { get; set; } = "";

        // Auto-save
        public bool AutoSaveEnabled { get; set; } = false;
        /// <summary>
        /// The interval is in whole minutes and starts at 5; this class enforces no minimum.
        /// </summary>
        public int AutoSaveIntervalMinutes { get; set; } = 5;
        public string DefaultSaveLocation { get; set; } = "";

        // Startup behaviour
        public bool ReopenLastProjectOnStartup { get; set; } = false;

        /// <summary>
        /// A decimal holds 0.0100 exactly, with no binary rounding.
        /// </summary>
        public decimal GeometryMatchToleranceMm { get; set; } = 0.0100m;

        // Mouse wheel zoom inversion
        public bool InvertMouseWheelZoom { get; set; } = false;

        // Default UI units - mm | inch.
        public string DefaultUnits { get; set; } = "mm";

        // Default CAM tolerances
        public string ArcTolerance { get; set; } = "";
        /// <summary>
        /// Both tolerances are strings that start empty, so readers must parse them and handle the
        /// empty case.
        /// </summary>
        public string SegmentResolution { get; set; } = "";

        // Automatically match and load associated Excellon file if present in the same directory
        public bool AutoMatchExcellonFile { get; set; } = true;

        // Show the welcome panel
        public bool ShowWelcomePanel { get; set; } = true;

        // Enable logging
        public bool EnableLogging { get; set; } = false;

        /// <summary>
        /// The log folder path starts empty, like the other folder settings.
        /// </summary>
        public string LogFolderPath { get; set; } = "";
    }
}
