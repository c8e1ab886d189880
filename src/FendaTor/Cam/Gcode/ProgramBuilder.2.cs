/*
 * Turns a manufacturing sequence into G-code. It expands the sequence, builds GCodeSettings for
 * each item from the project's cutting defaults and the active profile, then passes them to the
 * program class chosen by the profile's base id. Custom profiles based on a known id go through
 * CustomProfileProgram, then PostProcessorOutputFormatter for blank lines, line numbers and line
 * endings. Built-in profiles go to MaxMakeProgram or GenericIsoProgram and are not passed through
 * that formatter. ProgramOperationContext pairs each expanded item with its settings and toolpath.
 */
using System;
using System.Collections.Generic;
using FendaTor.Cam.Gcode.PostProcessors;
using FendaTor.Cam.Manufacturing;
using FendaTor.Cam.Toolpaths;
using FendaTor.Core;
using FendaTor.Core.Settings;
using FendaTor.Utils;

namespace FendaTor.Cam.Gcode;

/// <summary>
/// The only instance state is the manufacturing object, read for its MirrorXCoordinateMode each
/// time settings are built.
/// </summary>
public sealed class ProgramBuilder
{
    private readonly ManufacturingClass _manufacturing;

    public ProgramBuilder(ManufacturingClass manufacturing)
    {
        _manufacturing = manufacturing ?? throw new ArgumentNullException(nameof(manufacturing));
    }

    /// <summary>
    /// A null or empty sequence returns only a message and never reads the profile.
    /// </summary>
    public GCodeBuildResult BuildProgram(
        ApexClass apex,
        IReadOnlyList<ManufacturingSequenceItem> sequence,
        GCodeBuildResult? earlierFiles = null)
    {
        if (sequence == null || sequence.Count == 0)
        {
            return new GCodeBuildResult
            {
                Messages = { "No operations in sequence." }
            };
        }

        var expanded = ManufacturingSequenceExpander.Expand(sequence);
        var profile = apex.ActivePostProcessorProfile;
        var defaults = apex.CuttingDefaults;
        var operations = new List<ProgramOperationContext>(expanded.Count);

        // Settings are built per expanded item, so each item gets its own GCodeSettings object,
        // which later code may change without affecting other items.
        foreach (var item in expanded)
        {
            var settings = BuildSettingsFor(item.Operation, apex, defaults);
            // Path optimisation is on only when the profile enables it and its ArcOutputMode is
            // not the enum's default value. DecimalPlaces is copied so the builder's motion output
            // uses the profile's precision.
            settings.OptimizePathMotions = profile.OptimizePathMotions && profile.ArcOutputMode != default;
            settings.ArcOutputMode = profile.ArcOutputMode;
            settings.MotionOutputDecimalPlaces = profile.DecimalPlaces;

            var preparedToolpath = item.Operation.Toolpath;
            operations.Add(new ProgramOperationContext(item, settings, preparedToolpath));
        }

        var result = BuildWithSelectedPostProcessor(apex, operations, profile, earlierFiles);

        // Only custom profiles are formatted here. The trimmed, case-insensitive comparison
        // selects the same profiles that BuildWithSelectedPostProcessor sent to
        // CustomProfileProgram. Blank lines are removed only when KeepBlankLines is false.
        if (!profile.IsBuiltIn)
        {
            var baseId = profile.BaseProcessorId?.Trim();
            if (string.Equals(baseId, BuiltInPostProcessorProfiles.GenericIsoId, StringComparison.OrdinalIgnoreCase) ||
                string.Equals(baseId, BuiltInPostProcessorProfiles.MaxMakeId, StringComparison.OrdinalIgnoreCase))
            {
                result.GCodeText = PostProcessorOutputFormatter.Format(
                    result.GCodeText,
                    !profile.KeepBlankLines,
                    profile.AddLineNumbers,
                    profile.LineNumberStart,
                    profile.LineNumberIncrement,
                    profile.LineEnding);
            }
        }

        return result;
    }

    /// <summary>
    /// The project-wide safe Z in the program's units: inches when the header selects G20.
    /// </summary>
    internal static double SafeZInOutputUnits(ApexClass apex) =>
        apex.OutputUnits == ImportUnits.Millimeters
            ? apex.CuttingDefaults.General.SafeZ
            : apex.CuttingDefaults.General.SafeZ / 25.4;

    private static GCodeBuildResult BuildWithSelectedPostProcessor(
        ApexClass apex,
        IReadOnlyList<ProgramOperationContext> operations,
        PostProcessorProfile profile,
        GCodeBuildResult? earlierFiles)
    {
        // A null base id falls back to the generic id. Trimming and lower-casing make ids that
        // differ only in case or surrounding spaces pick the same branch.
        var baseId = profile.BaseProcessorId?.Trim().ToLowerInvariant() ?? BuiltInPostProcessorProfiles.GenericIsoId;

        if (!profile.IsBuiltIn &&
            (baseId == BuiltInPostProcessorProfiles.GenericIsoId || baseId == BuiltInPostProcessorProfiles.MaxMakeId))
        {
            return new CustomProfileProgram().BuildProgram(apex, operations, profile, earlierFiles);
        }

        // Any id other than MaxMakeId, including an unknown base id, produces generic output.
        return baseId switch
        {
            BuiltInPostProcessorProfiles.MaxMakeId => new MaxMakeProgram().BuildProgram(apex, operations, profile, earlierFiles),
            _ => new GenericIsoProgram().BuildProgram(apex, operations, profile, earlierFiles)
        };
    }

    private GCodeSettings BuildSettingsFor(
        ManufacturingOperation op,
        ApexClass apex,
        CuttingDefaults defaults)
    {
        if (op == null)
        {
            throw new ArgumentNullException(nameof(op));
        }

        if (apex == null)
        {
            throw new ArgumentNullException(nameof(apex));
        }

        if (defaults == null)
        {
            throw new ArgumentNullException(nameof(defaults));
        }

        // BoardMinX is 0 when there is no model. SpindleRpm starts from the tool's CncRpm, or 0
        // without a tool, and 0 is later replaced by the default rpm.
        var settings = new GCodeSettings
        {
            UnitsMm = apex.OutputUnits == ImportUnits.Millimeters,
            BoardMinX = apex.Model?.MinX ?? 0f,
            BoardWidth = apex.BoardWidth,
            BoardHeight = apex.BoardHeight,
            OriginX = apex.WorldOriginX,
            OriginY = apex.WorldOriginY,
            MirrorXCoordinateMode = _manufacturing.MirrorXCoordinateMode,
            SpindleOn = true,
            SpindleRpm = op.Tool?.CncRpm ?? 0
        };

        // These general values are set for every job type before the switch, so the cases below
        // only add or override job-specific fields.
        settings.SafeZ = defaults.General.SafeZ;
        // SafeTravelZ is filled from the safe Z height.
        settings.SafeTravelZ = defaults.General.SafeZ;
        settings.MinSpindleRpm = defaults.General.MinSpindleRpm;
        settings.MaxSpindleRpm = defaults.General.MaxSpindleRpm;

        switch (op.JobType)
        {
            case JobType.Contouring:
                settings.FeedXY = defaults.Contouring.FeedRate;
                settings.FeedZ = defaults.Contouring.PlungeRate;
                settings.CutDepth = defaults.Contouring.CutDepth;
                break;

            case JobType.Clearing:
                {
                    // Clearing throws when its toolpath is not a ClearingToolpath. It takes its
                    // feeds from the stage kind and its depth from the toolpath rather than from
                    // the defaults.
                    var clearing = op.Toolpath as ClearingToolpath
                        ?? throw new InvalidOperationException("Clearing operation has no clearing toolpath.");
                    var feeds = ClearingFeedSettingsResolver.Resolve(defaults.Clearing, op.ClearingStageKind);
                    settings.FeedXY = feeds.FeedXY;
                    settings.FeedZ = feeds.FeedZ;
                    settings.InnerLoopSafeZ = defaults.Clearing.InnerLoopSafeZ;
                    settings.CutDepth = clearing.CutDepth;
                }
                break;

            case JobType.Drilling:
                settings.FeedZ = defaults.Drilling.BoringSpeed;
                settings.DrillDepth = defaults.Drilling.DrillDepth;
                // Drilling sets CutDepth equal to DrillDepth, and it sets no XY feed.
                settings.CutDepth = settings.DrillDepth;
                break;

            case JobType.EdgeCut:
                settings.FeedXY = defaults.EdgeCut.FeedRate;
                settings.FeedZ = defaults.EdgeCut.PlungeRate;
                // The edge cut goes past the board: a thickness of 1.6 plus an extra depth of 0.2
                // gives a cut depth of 1.8.
                settings.CutDepth = defaults.EdgeCut.BoardThickness + defaults.EdgeCut.ExtraCutDepth;
                settings.PathDirection = defaults.EdgeCut.Direction;
                settings.MultiDepthEnabled = defaults.EdgeCut.MultiDepthEnabled;
                settings.MaxDepthPerPass = defaults.EdgeCut.MaxDepthPerPass;
                break;

            case JobType.AlignmentPins:
                settings.FeedXY = defaults.AlignmentPins.XYFeedRate;
                settings.FeedZ = defaults.AlignmentPins.PlungeRate;
                settings.CutDepth = defaults.AlignmentPins.PinDepth;
                settings.DrillDepth = defaults.AlignmentPins.PinDepth;
                // Alignment pins reuse the edge-cut direction and depth per pass; they have no
                // settings of their own for these.
                settings.PathDirection = defaults.EdgeCut.Direction;
                settings.MaxDepthPerPass = defaults.EdgeCut.MaxDepthPerPass;
                settings.HelixApproachHeight = defaults.AlignmentPins.HelixApproachHeight;
                break;

            case JobType.SolderMaskRemoval:
                settings.FeedXY = defaults.SolderMaskRemoval.FeedRate;
                settings.FeedZ = defaults.SolderMaskRemoval.PlungeRate;
                settings.CutDepth = defaults.SolderMaskRemoval.CutDepth;
                settings.PathDirection = defaults.SolderMaskRemoval.Direction;
                break;

            case JobType.SolderMaskLaserAblation:
                {
                    var laser = op.Toolpath as LaserAblationToolpath;
                    // The toolpath's own feed rate wins; the defaults are used only when the
                    // toolpath is not a LaserAblationToolpath.
                    settings.FeedXY = laser?.FeedRate ?? defaults.LaserAblation.SolderMask.FeedRate;
                    if (laser?.UseLaserHeadOffset == true)
                    {
                        settings.UseLaserHeadOffset = true;
                        settings.LaserHeadOffsetX = laser.LaserHeadOffsetX;
                        settings.LaserHeadOffsetY = laser.LaserHeadOffsetY;
                    }

                    // With SpindleOn false, the default-rpm fallback below skips laser jobs, so
                    // their rpm stays 0.
                    settings.SpindleOn = false;
                    settings.SpindleRpm = 0;
                }
                break;

            case JobType.SilkscreenLaserAblation:
                {
                    var silkscreen = op.Toolpath as SilkscreenToolpath;
                    settings.FeedXY = silkscreen?.FeedRate ?? defaults.LaserAblation.Silkscreen.FeedRate;
                    var laserZDelta = silkscreen?.LaserZDelta ?? defaults.LaserAblation.Silkscreen.LaserZDelta;
                    if (silkscreen?.UseLaserHeadOffset == true)
                    {
                        settings.UseLaserHeadOffset = true;
                        settings.LaserHeadOffsetX = silkscreen.LaserHeadOffsetX;
                        settings.LaserHeadOffsetY = silkscreen.LaserHeadOffsetY;
                    }

                    // A delta within 1e-9 of zero means no laser Z: 0 becomes null, while -0.2 is
                    // kept.
                    settings.LaserZ = Math.Abs(laserZDelta) > 1e-9 ? laserZDelta : null;
                    settings.SpindleOn = false;
                    settings.SpindleRpm = 0;
                }
                break;

            default:
                // Job types not listed above stop the whole build here, before any output is
                // written.
                throw new NotSupportedException($"Unsupported JobType: {op.JobType}");
        }

        // Non-positive feeds take the general fallbacks. Drilling sets no FeedXY, so it gets
        // FeedXYFallback unless GCodeSettings starts that field above zero.
        if (settings.FeedXY <= 0)
        {
            settings.FeedXY = defaults.General.FeedXYFallback;
        }

        if (settings.FeedZ <= 0)
        {
            settings.FeedZ = defaults.General.FeedZFallback;
        }

        if (settings.SpindleOn && settings.SpindleRpm <= 0)
        {
            settings.SpindleRpm = defaults.General.DefaultSpindleRpm;
        }

        return settings;
    }
}

/// <summary>
/// Pairs one expanded sequence item with its built settings and toolpath. The item and settings are
/// required, but the toolpath may be null; callers check its type before use, or their cast throws.
/// </summary>
public sealed class ProgramOperationContext
{
    public ManufacturingSequenceItem SequenceItem { get; }

    public GCodeSettings Settings { get; }

    public IManufacturingToolpath PreparedToolpath { get; }

    public ProgramOperationContext(
        ManufacturingSequenceItem sequenceItem,
        GCodeSettings settings,
        IManufacturingToolpath preparedToolpath)
    {
        SequenceItem = sequenceItem ?? throw new ArgumentNullException(nameof(sequenceItem));
        Settings = settings ?? throw new ArgumentNullException(nameof(settings));
        PreparedToolpath = preparedToolpath;
    }
}
