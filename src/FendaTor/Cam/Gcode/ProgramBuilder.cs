/*
 * Builds a complete G-code program from a manufacturing sequence. For each item it derives
 * GCodeSettings from the operation's job type and cutting defaults, and when the active
 * post-processor profile sets a compression tolerance it compresses contouring toolpaths. The
 * prepared ProgramOperationContext list then goes to a program class chosen by the profile's
 * BaseProcessorId. Compression statistics are summed across operations and reported as one
 * message. Custom profiles based on generic-iso or maxmake have their text passed through
 * PostProcessorOutputFormatter afterwards.
 */
using FendaTor.Cam.Manufacturing;
using FendaTor.Cam.Gcode.PostProcessors;
using FendaTor.Core.Settings;
using FendaTor.Utils;

namespace FendaTor.Cam.Gcode;

public sealed class ProgramBuilder
{
    private readonly ManufacturingClass _manufacturing;

    /// <summary>
    /// A null manufacturing instance throws at construction.
    /// </summary>
    public ProgramBuilder(ManufacturingClass manufacturing)
    {
        _manufacturing = manufacturing ?? throw new ArgumentNullException(nameof(manufacturing));
    }

    /// <summary>
    /// A null or empty sequence returns a result holding one message and null GCodeText, without
    /// touching the post-processor.
    /// </summary>
    public GCodeBuildResult BuildProgram(Core.ApexClass apex, IReadOnlyList<ManufacturingSequenceItem> sequence)
    {
        if (sequence == null || sequence.Count == 0)
        {
            var noOps = new GCodeBuildResult();
            noOps.Messages.Add("No operations in sequence.");
            return noOps;
        }

        var postProcessor = apex.ActivePostProcessorProfile;
        var polygonCompressionTolerance = postProcessor.PolygonCompressionToleranceMm;
        var cuttingDefaults = apex.CuttingDefaults;

        var preparedOperations = new List<ProgramOperationContext>(sequence.Count);
        var originalContourPoints = 0;
        var compressedContourPoints = 0;
        var contoursProcessed = 0;
        var contoursCompressed = 0;
        var safetyFallbacks = 0;

        foreach (var item in sequence)
        {
            // Settings are built per operation; an unsupported job type throws here and aborts the
            // whole program.
            var settings = BuildSettingsFor(item.Operation, apex, cuttingDefaults);
            IManufacturingToolpath preparedToolpath = item.Operation.Toolpath;

            // Compression applies only when the tolerance is positive, the job is contouring, and
            // the toolpath is a concrete Toolpath; anything else passes through unchanged.
            if (polygonCompressionTolerance > 0d &&
                item.Operation.JobType == JobType.Contouring &&
                item.Operation.Toolpath is Toolpaths.Toolpath toolpath)
            {
                var compressed = Toolpaths.Optimization.PolygonPathCompressor.Compress(
                    toolpath,
                    polygonCompressionTolerance);
                preparedToolpath = compressed.Toolpath;

                var statistics = compressed.Statistics;
                originalContourPoints += statistics.OriginalPointCount;
                compressedContourPoints += statistics.CompressedPointCount;
                contoursProcessed += statistics.ContoursProcessed;
                contoursCompressed += statistics.ContoursCompressed;
                safetyFallbacks += statistics.SafetyFallbacks;
            }

            preparedOperations.Add(new ProgramOperationContext(item, settings, preparedToolpath));
        }

        var result = BuildWithSelectedPostProcessor(apex, preparedOperations, postProcessor);

        // For example, 1000 original points and 640 compressed gives 360 removed (36.00%).
        // Math.Max keeps the removed count from going negative.
        if (originalContourPoints > 0)
        {
            var removedContourPoints = Math.Max(0, originalContourPoints - compressedContourPoints);
            var removedPercent = (removedContourPoints * 100.0) / originalContourPoints;

            result.Messages.Add(
                $"Polygon compression: {originalContourPoints} -> {compressedContourPoints} contour points; " +
                $"{removedContourPoints} removed ({removedPercent:F2}%); " +
                $"{contoursCompressed}/{contoursProcessed} contours compressed; " +
                $"{safetyFallbacks} safety fallbacks.");
        }

        // Built-in profiles keep the text exactly as emitted. Custom profiles on a recognised base
        // are reformatted, with KeepBlankLines inverted into a remove-blank-lines flag.
        if (!postProcessor.IsBuiltIn)
        {
            var baseId = postProcessor.BaseProcessorId?.Trim();
            if (string.Equals(baseId, "generic-iso", StringComparison.OrdinalIgnoreCase) ||
                string.Equals(baseId, "maxmake", StringComparison.OrdinalIgnoreCase))
            {
                result.GCodeText = PostProcessorOutputFormatter.Format(
                    result.GCodeText,
                    !postProcessor.KeepBlankLines,
                    postProcessor.AddLineNumbers,
                    postProcessor.LineNumberStart,
                    postProcessor.LineNumberIncrement,
                    postProcessor.LineEnding);
            }
        }

        return result;
    }

    /// <summary>
    /// The id is trimmed and lower-cased, and a null id means generic-iso. Custom profiles on
    /// either known base go to CustomProfileProgram. Built-in profiles go to their own program, and
    /// any unknown id falls back to GenericIsoProgram.
    /// </summary>
    private static GCodeBuildResult BuildWithSelectedPostProcessor(
        Core.ApexClass apex,
        IReadOnlyList<ProgramOperationContext> operations,
        Gcode.PostProcessors.PostProcessorProfile postProcessor)
    {
        var selected = postProcessor.BaseProcessorId?.Trim().ToLowerInvariant() ?? "generic-iso";

        if (!postProcessor.IsBuiltIn &&
            (selected == "generic-iso" || selected == "maxmake"))
        {
            return new CustomProfileProgram().BuildProgram(apex, operations, postProcessor);
        }

        return selected switch
        {
            "maxmake" => new MaxMakeProgram().BuildProgram(apex, operations, postProcessor),
            "generic-iso" => new GenericIsoProgram().BuildProgram(apex, operations, postProcessor),
            _ => new GenericIsoProgram().BuildProgram(apex, operations, postProcessor)
        };
    }

    /// <summary>
    /// Fills machine-wide values first, then job-specific feeds and depths, and finally replaces
    /// non-positive feeds and spindle speed with the general fallbacks.
    /// </summary>
    private GCodeSettings BuildSettingsFor(ManufacturingOperation op, Core.ApexClass apex, CuttingDefaults defaults)
    {
        if (op == null) throw new ArgumentNullException(nameof(op));
        if (apex == null) throw new ArgumentNullException(nameof(apex));
        if (defaults == null) throw new ArgumentNullException(nameof(defaults));

        var settings = new GCodeSettings
        {
            UnitsMm     = apex.OutputUnits == ImportUnits.Millimeters,
            BoardWidth  = apex.BoardWidth,
            BoardHeight = apex.BoardHeight,
            OriginX     = apex.WorldOriginX,
            OriginY     = apex.WorldOriginY,
            SpindleOn   = true
        };

        settings.SafeZ        = defaults.General.SafeZ;
        settings.SafeTravelZ  = defaults.General.SafeZSpeed;
        settings.SpindleRpm   = op.Tool?.CncRpm ?? 0;
        settings.MinSpindleRpm = defaults.General.MinSpindleRpm;
        settings.MaxSpindleRpm = defaults.General.MaxSpindleRpm;

        // Each job type sets only its own fields; fields left unset keep their defaults.
        switch (op.JobType)
        {
            case JobType.Contouring:
                settings.FeedXY   = defaults.Contouring.FeedRate;
                settings.FeedZ    = defaults.Contouring.PlungeRate;
                settings.CutDepth = defaults.Contouring.CutDepth;
                break;

            case JobType.Drilling:
                settings.FeedZ     = defaults.Drilling.BoringSpeed;
                settings.DrillDepth = defaults.Drilling.DrillDepth;
                // Drilling sets no FeedXY, so the fallback at the end supplies it.
                settings.CutDepth   = settings.DrillDepth;
                break;

            case JobType.EdgeCut:
                settings.FeedXY               = defaults.EdgeCut.FeedRate;
                settings.FeedZ                = defaults.EdgeCut.PlungeRate;
                // The edge-cut depth covers the full board plus extra, e.g. 1.6 + 0.2 = 1.8, which
                // EmitEdgeCut may split into several passes.
                settings.CutDepth             = defaults.EdgeCut.BoardThickness + defaults.EdgeCut.ExtraCutDepth;
                settings.PathDirection        = defaults.EdgeCut.Direction;
                settings.MultiDepthEnabled    = defaults.EdgeCut.MultiDepthEnabled;
                settings.MaxDepthPerPass      = defaults.EdgeCut.MaxDepthPerPass;
                break;

            case JobType.AlignmentPins:
                settings.FeedXY          = defaults.AlignmentPins.XYFeedRate;
                settings.FeedZ           = defaults.AlignmentPins.PlungeRate;
                settings.CutDepth        = defaults.AlignmentPins.PinDepth;
                settings.DrillDepth      = defaults.AlignmentPins.PinDepth;
                // Alignment pins borrow the edge-cut direction and MaxDepthPerPass, which
                // EmitAlignmentPinsHelix uses as its per-turn depth increment.
                settings.PathDirection   = defaults.EdgeCut.Direction;
                settings.MaxDepthPerPass = defaults.EdgeCut.MaxDepthPerPass;
                break;

            case JobType.SolderMaskRemoval:
                settings.FeedXY      = defaults.SolderMaskRemoval.FeedRate;
                settings.FeedZ       = defaults.SolderMaskRemoval.PlungeRate;
                settings.CutDepth    = defaults.SolderMaskRemoval.CutDepth;
                settings.PathDirection = defaults.SolderMaskRemoval.Direction;
                break;

            default:
                throw new NotSupportedException($"Unsupported JobType: {op.JobType}");
        }

        // A feed of zero or less, as from an unset field, is replaced so no move is emitted with
        // F0.
        if (settings.FeedXY <= 0) settings.FeedXY = defaults.General.FeedXYFallback;
        if (settings.FeedZ <= 0) settings.FeedZ = defaults.General.FeedZFallback;
        if (settings.SpindleRpm <= 0) settings.SpindleRpm = defaults.General.DefaultSpindleRpm;

        return settings;
    }
}

/// <summary>
/// Pairs a sequence item with its settings and the toolpath to emit, which may be a compressed
/// replacement for the operation's own toolpath. The item and settings are required, while the
/// toolpath may be null.
/// </summary>
public sealed class ProgramOperationContext
{
    public ManufacturingSequenceItem SequenceItem { get; }
    public GCodeSettings Settings { get; }
    public IManufacturingToolpath? PreparedToolpath { get; }

    public ProgramOperationContext(
        ManufacturingSequenceItem sequenceItem,
        GCodeSettings settings,
        IManufacturingToolpath? preparedToolpath)
    {
        SequenceItem = sequenceItem ?? throw new ArgumentNullException(nameof(sequenceItem));
        Settings = settings ?? throw new ArgumentNullException(nameof(settings));
        PreparedToolpath = preparedToolpath;
    }
}
