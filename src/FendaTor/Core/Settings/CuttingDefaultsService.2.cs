/*
 * Defines the tree of machining defaults, one section per operation, and loads or saves it as
 * indented JSON in the per-user cutting defaults file. Load creates the file from initializer
 * values when it is missing. Otherwise it deserializes the file, upgrades older layouts, clamps
 * the clearing validation tolerance, and writes the file back only if something changed. Any
 * failure while reading or upgrading renames the bad file with a timestamp suffix, writes fresh
 * defaults and reports the reason through the out warning. Save swallows write errors, so the
 * returned object is what the program uses even if nothing reaches disk.
 */
using System;
using System.IO;
using System.Text.Json;
using FendaTor.Cam.Manufacturing;
using FendaTor.Cam.Toolpaths;

namespace FendaTor.Core.Settings
{
    /// <summary>
    /// Every section starts as a new instance, so a fresh object serializes a complete tree, and a
    /// section absent from the JSON keeps its initializer values when deserialized.
    /// </summary>
    public sealed class CuttingDefaults
    {
        public GeneralCuttingDefaults General { get; set; } = new();
        public ContouringDefaults Contouring { get; set; } = new();
        public ClearingDefaults Clearing { get; set; } = new();
        public DrillingDefaults Drilling { get; set; } = new();
        public EdgeCutDefaults EdgeCut { get; set; } = new();
        public SolderMaskRemovalDefaults SolderMaskRemoval { get; set; } = new();
        public LaserAblationDefaults LaserAblation { get; set; } = new();
        public AlignmentPinsDefaults AlignmentPins { get; set; } = new();
    }

    public sealed class GeneralCuttingDefaults
    {
        public LengthUnits Units { get; set; }
        public double SafeZ { get; set; } = 3.0;        // SafeZ_mm
        public double SafeZSpeed { get; set; } = 1000;   // SafeZSpeed
        public double PlungeFeed { get; set; } = 1000;  // PlungeFeed
        public double RetractFeed { get; set; } = 1000;   // RetractFeed
        public double SafeTravelXY { get; set; } = 1000.0; // SafeTravelXY
        public double FeedXYFallback { get; set; } = 300; // Fallback for tools without RecommendedFeedrateXY
        public double FeedZFallback { get; set; } = 100; // Fallback for tools without RecommendedFeedratePlunge
        public int DefaultSpindleRpm { get; set; } = 12000; // DefaultSpindle_RPM
        public int MinSpindleRpm { get; set; } = 1000;  // MinSpindle_RPM
        public int MaxSpindleRpm { get; set; } = 24000; // MaxSpindle_RPM
        public SpeedUnit SpeedUnits { get; set; } = SpeedUnit.MmPerMin;
    }

    public sealed class ContouringDefaults
    {
        public double CutDepth { get; set; } = 0.2;  // Depth_mm
        public double MaxDepthPerPass { get; set; } = 0.5; // MaxDepthPerPass_mm
        public int Passes { get; set; } = 1;        // Passes
        public double PassOverlapPercent { get; set; } = 20;// PassOverlap_Percent
        public double FeedRate { get; set; } = 300;   // FeedRate
        public double PlungeRate { get; set; } = 100;  // PlungeRate
        public int? DefaultToolId { get; set; }
        public CutSide CutSide { get; set; } = CutSide.Outside;
        public double ExtraOffset { get; set; } = 0.0; // ExtraOffset_mm
        public PathDirection Direction { get; set; }
        public RampingMode Ramping { get; set; }
    }

    public sealed class ClearingDefaults
    {
        public double CutDepth { get; set; } = 0.1;             // Depth_mm
        public ClearingStrategy Strategy { get; set; }
        public double PassOverlapPercent { get; set; } = 40;     // PassOverlap_Percent
        public double ValidationTolerance { get; set; } = 0.01;       // ValidationTolerance
        public double FeedRate { get; set; } = 200;   // FeedRate
        public double PlungeRate { get; set; } = 80;    // PlungeRate
        public int? DefaultToolId { get; set; }
        public BoardLayer Layer { get; set; } = BoardLayer.Both;
        public int? SingleToolId { get; set; }
        public int? MasterToolId { get; set; }
        public int? BulkToolId { get; set; }              // Bulk removal tool (e.g., 3mm or 6mm)
        public int? RestToolId { get; set; }              // Rest detail tool (e.g., 1/8" or 1/4")
        public double? SingleToolFeedRate { get; set; }
        public double? SingleToolPlungeRate { get; set; }
        public double? BulkToolFeedRate { get; set; }
        public double? BulkToolPlungeRate { get; set; }
        public double? RestToolFeedRate { get; set; }
        public double? RestToolPlungeRate { get; set; }
        public double? MasterToolFeedRate { get; set; }
        public double? MasterToolPlungeRate { get; set; }
        public double ExtraClearance { get; set; } = 0.0; // ExtraClearance_mm
        public double InnerLoopSafeZ { get; set; } = 1.0; // InnerLoopSafeZ_mm
    }

    public sealed class EdgeCutDefaults
    {
        public double BoardThickness { get; set; } = 1.6;   // BoardThickness_mm
        public double ExtraCutDepth { get; set; } = 0.1;    // ExtraCutDepth_mm
        public double MaxDepthPerPass { get; set; } = 2.0;  // MaxDepthPerPass_mm
        public double FeedRate { get; set; } = 200;         // FeedRate
        public double PlungeRate { get; set; } = 80;        // PlungeRate
        /// <summary>
        /// Among the DefaultToolId properties, only this one starts at 1 instead of null.
        /// </summary>
        public int? DefaultToolId { get; set; } = 1;
        public CutSide CutSide { get; set; } = CutSide.Outside;
        public PathDirection Direction { get; set; } = PathDirection.CCW;
        public bool MultiDepthEnabled { get; set; } = false;

        // --- GAP PARAMETERS ---
        public double DefaultGapSize { get; set; } = 1.0;   // DefaultGapSize_mm
        public bool DefaultGapNorth { get; set; } = false;
        public bool DefaultGapSouth { get; set; } = false;
        public bool DefaultGapEast { get; set; } = true;
        public bool DefaultGapWest { get; set; } = true;
    }

    public sealed class DrillingDefaults
    {
        public int SingleToolId { get; set; } = 999;
        public bool UseSingleTool { get; set; } = false;

        public DrillToolSelectionMode SelectionMode { get; set; }

        public bool AllowCircularBoring { get; set; } = true;
        public double CircularBoringThreshold { get; set; } = 2.0;
        public double DrillDepth { get; set; } = 1.6;     // Depth_mm
        public double ExtraDepth { get; set; } = 0.2;     // ExtraDepth_mm
        public double PeckDepth { get; set; } = 0.5;
        public double BoringSpeed { get; set; } = 50;
        public bool EnableDrillPeck { get; set; } = false;
        public bool EnableRetract { get; set; } = false;
        public bool DrillAtCenter { get; set; } = true;
        public bool LiftAtCenter { get; set; } = false;

        // --- LATERAL BORING SETTINGS ---
        public double LateralBoringStepPercent { get; set; } = 100.0; // LateralBoringStepPercent
    }

    public sealed class SolderMaskRemovalDefaults
    {
        public double CutDepth { get; set; } = 0.03;             // Depth_mm
        public double FeedRate { get; set; } = 200;             // FeedRate
        public double PlungeRate { get; set; } = 80;              // PlungeRate
        public double PassOverlapPercent { get; set; } = 10;         // PassOverlap_Percent
        public int RemovalPasses { get; set; } = 1;               // RemovalPasses
        public int? DefaultToolId { get; set; }
        public PathDirection Direction { get; set; } = PathDirection.CW;
        public double InnerOffset { get; set; } = 0.0;       // InnerOffset_mm

        public bool RemovePads { get; set; } = false;
        public bool RemoveVias { get; set; } = false;

        // --- LASER ABLATION SETTINGS ---
        public bool UseLaserAblation { get; set; } = false;
        /// <summary>
        /// These solder-mask laser fields are the source that MigrateLegacyLaserSettings copies
        /// into LaserAblation when a file has no LaserAblation section; UseLaserAblation is not
        /// copied.
        /// </summary>
        public LaserAblationPattern LaserPattern { get; set; } = LaserAblationPattern.Concentric;
        public LaserPathDirection LaserDirection { get; set; }
        public double LaserBeamDiameter { get; set; } = 0.1;
        public int LaserPasses { get; set; } = 1;
        public double LaserPowerPercent { get; set; } = 20.0;
        public double LaserFeedRate { get; set; } = 500;
    }

    /// <summary>
    /// Dedicated laser settings; a file without this section gets it filled from the
    /// SolderMaskRemoval laser fields during Load.
    /// </summary>
    public sealed class LaserAblationDefaults
    {
        public double BeamDiameter { get; set; } = 0.1;
        public double FocusZReminder { get; set; } = 0.0;
        public double LaserHeadOffsetX { get; set; } = 0.0;
        public double LaserHeadOffsetY { get; set; } = 0.0;
        public LaserSolderMaskDefaults SolderMask { get; set; } = new();
        public LaserSilkscreenDefaults Silkscreen { get; set; } = new();
    }

    public sealed class LaserSolderMaskDefaults
    {
        public LaserAblationPattern Pattern { get; set; } = LaserAblationPattern.Concentric;
        public double PassOverlapPercent { get; set; } = 80.0;
        public int Passes { get; set; } = 1;
        /// <summary>
        /// When a file stores the solder-mask power under PowerPercent and lacks PowerValue, Load
        /// copies that number here.
        /// </summary>
        public double PowerValue { get; set; } = 20.0;
        public double FeedRate { get; set; } = 500;
        public LaserPathDirection Direction { get; set; }
    }

    public sealed class LaserSilkscreenDefaults
    {
        public string FrontLayerName { get; set; } = "F.Silkscreen";
        public string BackLayerName { get; set; } = "B.Silkscreen";
        public double BeamDiameter { get; set; } = 0.1;
        public SilkscreenStrategy Strategy { get; set; }
        public double WidthOverride { get; set; } = 0.0;
        public double PassOverlapPercent { get; set; } = 80.0;
        public int Passes { get; set; } = 1;
        /// <summary>
        /// Filled from a PowerPercent key the same way as the solder-mask power; if neither key is
        /// present, the value stays at 1.0.
        /// </summary>
        public double PowerValue { get; set; } = 1.0;
        public double FeedRate { get; set; } = 1250;
        public double LaserZDelta { get; set; } = 0.0;
    }

    public sealed class AlignmentPinsDefaults
    {
        public int? DefaultToolId { get; set; }
        public double PinSize { get; set; } = 3.0;      // PinSize_mm
        public double PinDepth { get; set; } = 1.6;      // Depth_mm
        public double PlungeRate { get; set; } = 100;     // PlungeRate
        public bool HelixEnabled { get; set; } = false;

        public double XYFeedRate { get; set; } = 500;        // XYFeedRate
        public double HelixApproachHeight { get; set; } = 1.0;  // HelixApproachHeight_mm
    }

    public static class CuttingDefaultsService
    {
        /// <summary>
        /// Returns a usable defaults object on every path; warningMessage stays null unless the
        /// file had to be reset, and migrations alone never set it.
        /// </summary>
        public static CuttingDefaults Load(out string warningMessage)
        {
            warningMessage = null;
            // Runs outside the try block, so a failure to create the data folder propagates to the
            // caller instead of triggering the reset path.
            AppCore.EnsureDataFolders();

            if (!File.Exists(AppCore.CuttingDefaultsFile))
            {
                // No file yet - create defaults and save
                var d = new CuttingDefaults();
                Save(d);
                return d;
            }

            try
            {
                // Any exception from here on, including a read error or malformed JSON, is caught
                // below and leads to the same reset.
                string text = File.ReadAllText(AppCore.CuttingDefaultsFile);
                // Property names match case-sensitively, properties missing from the JSON keep
                // their initializer values, and unknown keys such as PowerPercent are ignored. A
                // document that is literally null yields null and is turned into an exception so
                // it takes the reset path.
                var deser = JsonSerializer.Deserialize<CuttingDefaults>(text);
                if (deser == null) throw new Exception("Deserialized CuttingDefaults is null");

                // Defensive initialization (in case of partially loaded legacy files where properties are null)
                if (deser.Clearing == null) deser.Clearing = new ClearingDefaults();

                // The raw text is parsed a second time so the code can tell a key that is absent
                // from one that merely holds a default value, which the typed object cannot show.
                using var doc = JsonDocument.Parse(text);
                bool save = false;
                // No LaserAblation key means the older layout: LaserAblation is still the fresh
                // default instance, so the solder-mask laser fields are copied into it. Otherwise
                // only the renamed power keys are checked.
                if (!doc.RootElement.TryGetProperty(nameof(CuttingDefaults.LaserAblation), out _))
                {
                    MigrateLegacyLaserSettings(deser);
                    save = true;
                }
                else
                    if (MigrateDedicatedLaserPowerValues(doc.RootElement, deser)) save = true;
                // Tolerance is accepted only within 0 to 0.05 inclusive; for example a stored 0.2
                // or -0.01 becomes 0.01 and the file is rewritten, while 0.05 passes unchanged.
                if (!double.IsFinite(deser.Clearing.ValidationTolerance)
                    || deser.Clearing.ValidationTolerance < 0
                    || deser.Clearing.ValidationTolerance > 0.05)
                {
                    deser.Clearing.ValidationTolerance = 0.01;
                    save = true;
                }
                // Writes back only when a migration or clamp changed something, so an up-to-date
                // file is left untouched on disk.
                if (save) Save(deser);
                // Returns the deserialized object itself, with migrated and clamped values applied
                // in memory even if the rewrite failed.
                return deser;
            }
            catch (Exception ex)
            {
                // Corrupt/unreadable -> rename it and regenerate defaults
                try
                {
                    // The suffix uses local time to the second. If the move fails, for instance
                    // because a backup with that name exists, the error is ignored and the Save
                    // below writes over the bad file.
                    string backup = AppCore.CuttingDefaultsFile + ".corrupt_" + DateTime.Now.ToString("yyyyMMdd_HHmmss");
                    File.Move(AppCore.CuttingDefaultsFile, backup);
                }
                catch { }

                // The exception message is appended after a fixed first line, separated by CRLF.
                warningMessage =
                    "Cutting defaults file was invalid and has been reset to defaults.\r\n" +
                    "Reason: " + ex.Message;

                // A new instance, not the partly read one, is returned, so every section goes back
                // to its initializer values.
                var fresh = new CuttingDefaults();
                Save(fresh);
                return fresh;
            }
        }

        /// <summary>
        /// Directory creation sits outside the try, so it can throw to the caller, while
        /// serialization and file-write errors are dropped. The file is written whole with indented
        /// formatting, replacing any previous content.
        /// </summary>
        public static void Save(CuttingDefaults defaults)
        {
            AppCore.EnsureDataFolders();
            try
            {
                string json = JsonSerializer.Serialize(defaults, new JsonSerializerOptions { WriteIndented = true });
                File.WriteAllText(AppCore.CuttingDefaultsFile, json);
            }
            catch
            {
                // Intentionally failing silently
            }
        }

        public static void ValidateJSON(CuttingDefaults defaults)
        {
            // JSON validation happens on load
        }

        /// <summary>
        /// Copies six laser fields from the solder-mask section into the dedicated laser section,
        /// mapping LaserPowerPercent to PowerValue; silkscreen values, focus reminder and laser
        /// head offsets keep their defaults.
        /// </summary>
        static void MigrateLegacyLaserSettings(CuttingDefaults defaults)
        {
            SolderMaskRemovalDefaults legacyDefaults = defaults.SolderMaskRemoval;
            LaserAblationDefaults laserDefaults = defaults.LaserAblation;
            laserDefaults.BeamDiameter = legacyDefaults.LaserBeamDiameter;
            laserDefaults.SolderMask.Pattern = legacyDefaults.LaserPattern;
            laserDefaults.SolderMask.Direction = legacyDefaults.LaserDirection;
            laserDefaults.SolderMask.Passes = legacyDefaults.LaserPasses;
            laserDefaults.SolderMask.PowerValue = legacyDefaults.LaserPowerPercent;
            laserDefaults.SolderMask.FeedRate = legacyDefaults.LaserFeedRate;
        }

        /// <summary>
        /// For each of SolderMask and Silkscreen, takes the old PowerPercent number only when
        /// PowerValue is absent and PowerPercent reads as a double. For example
        /// {"SolderMask":{"PowerPercent":35}} sets SolderMask.PowerValue to 35. Returns true if
        /// either value was taken, so that Load saves the upgraded file.
        /// </summary>
        static bool MigrateDedicatedLaserPowerValues(System.Text.Json.JsonElement root, CuttingDefaults defaults)
        {
            if (!root.TryGetProperty(nameof(CuttingDefaults.LaserAblation), out var laserElement)) return false;
            bool migrated = false;
            if (laserElement.TryGetProperty(nameof(LaserAblationDefaults.SolderMask), out var soldermaskElement) &&
                !soldermaskElement.TryGetProperty(nameof(LaserSolderMaskDefaults.PowerValue), out _) &&
                soldermaskElement.TryGetProperty("PowerPercent", out var oldSoldermaskPower) &&
                oldSoldermaskPower.TryGetDouble(out var soldermaskPower))
            {
                defaults.LaserAblation.SolderMask.PowerValue = soldermaskPower;
                migrated = true;
            }
            if (laserElement.TryGetProperty(nameof(LaserAblationDefaults.Silkscreen), out var silkscreenElement) &&
                !silkscreenElement.TryGetProperty(nameof(LaserSilkscreenDefaults.PowerValue), out _) &&
                silkscreenElement.TryGetProperty("PowerPercent", out var oldSilkscreenPower) &&
                oldSilkscreenPower.TryGetDouble(out var silkscreenPower))
            {
                defaults.LaserAblation.Silkscreen.PowerValue = silkscreenPower;
                migrated = true;
            }
            return migrated;
        }
    }
}
