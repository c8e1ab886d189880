/*
 * Builds a G-code program for a user-created post-processor profile. A
 * PostProcessorTemplateRenderer emits the header, tool change, spindle start, comments and footer
 * from the profile's blocks. A GCodeBuilder configured with the profile's number format emits the
 * toolpath moves. Operations are walked in order, and a tool change is emitted only when the tool
 * instance differs from the previous one. After each change, the builder is told which first-move
 * order the profile's template names. Contour and drill-hole counters are shared across all
 * operations, so the limits in apex.Limits cap the whole program rather than each operation.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using FendaTor.Cam.Manufacturing;
using FendaTor.Cam.Tools;
using FendaTor.Cam.Toolpaths;
using FendaTor.Core;

namespace FendaTor.Cam.Gcode.PostProcessors;

/// <summary>
/// Program engine for user-created profiles. The active profile supplies the explicit
/// program header, tool change, first-move positioning, spindle start, optional
/// operation comment and footer structures.
/// </summary>
public sealed class CustomProfileProgram
{
    /// <summary>
    /// This is a fixed tool-change height handed to the renderer. Unlike SafeZ, it does not come
    /// from the per-operation settings.
    /// </summary>
    private const double ToolChangeZ = 10.0;

    public GCodeBuildResult BuildProgram(
        ApexClass apex,
        IReadOnlyList<ProgramOperationContext> operations,
        PostProcessorProfile profile)
    {
        var result = new GCodeBuildResult();
        // The number format is built before the empty-operations check. An out-of-range
        // DecimalPlaces therefore throws even when there is nothing to post.
        var builder = new GCodeBuilder
        {
            NumberFormat = BuildNumberFormat(profile)
        };
        // With no operations, the result holds only this message: no header, footer or G-code
        // lines.
        if (operations is null || operations.Count == 0)
        {
            result.Messages.Add("No operations in sequence.");
            return result;
        }

        // These totals run across every operation. Once apex.Limits.MaxContours is reached in one
        // contouring operation, later contouring operations emit no contours.
        int contourCount = 0;
        int drillHoleCount = 0;
        var renderer = new PostProcessorTemplateRenderer(
            profile,
            apex,
            result,
            ToolChangeZ);

        renderer.EmitProgramHeader();

        Tool? currentTool = null;
        foreach (ProgramOperationContext operation in operations)
        {
            ManufacturingSequenceItem item = operation.SequenceItem;
            ManufacturingOperation op = item.Operation;
            GCodeSettings settings = operation.Settings;
            // A tool change is emitted only when the tool instance changes. An operation with a
            // null tool keeps the current tool and emits no change.
            if (op.Tool is not null && !ReferenceEquals(currentTool, op.Tool))
            {
                result.AddLine("");
                renderer.EmitToolChange(op.Tool, settings);
                result.AddLine("");
                renderer.EmitSpindleStart(settings);

                // The order is resolved on every tool change. An unsupported template throws
                // partway through the build, after the header has already been emitted.
                FirstMoveAfterToolChangeOrder firstMoveOrder = ResolveFirstMoveOrder(
                    profile.ProgramBlocks.FirstMoveAfterToolChange);
                // This marks the next rapid XY as the first move after the change. The pending
                // flag checked below stays set until the builder handles that move.
                builder.RequestFirstMoveAfterNextRapidXy(firstMoveOrder);
                currentTool = op.Tool;
            }

            result.AddLine("");
            renderer.EmitComment($"{op.JobType} {op.Layer}");
            // While the first move is pending, the plain safe-Z line is left out. The resolved
            // move order then decides whether Z or XY comes first.
            if (!builder.FirstMoveAfterNextRapidXyPending)
            {
                result.AddLine("G0 Z" + Format(settings.SafeZ, settings, builder.NumberFormat));
            }

            switch (op.JobType)
            {
                case JobType.Contouring:
                    // When the limits forbid the bottom layer, the whole operation is skipped and
                    // only the notice is written.
                    if (!apex.Limits.AllowBottomLayer && op.Layer == BoardLayer.Bottom)
                    {
                        EmitLicenseLimitNotice(renderer, result, "Basic restriction: bottom layer contours skipped");
                        break;
                    }

                    foreach (ToolpathContour contour in operation.PreparedToolpath.Contours)
                    {
                        // Reaching the cap skips the rest of this operation's contours. Each later
                        // contouring operation that has contours hits the cap on its first contour
                        // and writes the notice again.
                        if (contourCount >= apex.Limits.MaxContours)
                        {
                            EmitLicenseLimitNotice(renderer, result, "Basic limit reached: remaining contours skipped");
                            break;
                        }

                        contourCount++;
                        // If the operation has no tool, the contour is cut with the tool left
                        // active by an earlier operation.
                        EmitSingleContour(
                            contour,
                            (op.Tool ?? currentTool)!,
                            settings,
                            op.Layer == BoardLayer.Bottom,
                            item.MirrorX,
                            result,
                            builder);
                    }

                    break;

                case JobType.Drilling:
                    // The limiter receives the number of holes already emitted, so MaxDrillHoles
                    // applies to the program total. drillHoleCount then grows by the holes
                    // actually selected.
                    DrillRegionLimitResult drillResult = DrillRegionLimiter.Limit(
                        op.DrillRegions,
                        apex.Limits.MaxDrillHoles,
                        drillHoleCount);
                    builder.BuildDrilling(
                        drillResult.Regions,
                        op.Tool!,
                        settings,
                        op.Layer == BoardLayer.Bottom,
                        item.MirrorX,
                        result);
                    drillHoleCount += drillResult.SelectedHoleCount;
                    if (drillResult.WasLimited)
                        EmitLicenseLimitNotice(renderer, result, "Basic limit reached: remaining drill holes skipped");
                    break;

                case JobType.EdgeCut:
                    if (!apex.Limits.AllowEdgeCut)
                    {
                        EmitLicenseLimitNotice(renderer, result, "Basic restriction: edge cuts disabled");
                        break;
                    }

                    // This is a hard cast, so an EdgeCut operation whose Toolpath is not an
                    // EdgeCutToolpath throws InvalidCastException.
                    var edgeCut = (EdgeCutToolpath)op.Toolpath;
                    builder.BuildEdgeCut(
                        edgeCut,
                        op.Tool!,
                        settings,
                        item.MirrorX,
                        result);
                    break;

                case JobType.AlignmentPins:
                    AlignmentPinsData? ap = op.AlignmentPins;
                    if (ap is null || ap.PinsWorld.Count == 0)
                    {
                        renderer.EmitComment("Alignment pins: no data");
                    }
                    else
                    {
                        Tool apTool = op.Tool!;
                        double pinDiam = ap.PinDiameter;
                        double millDiam = apTool.MillDiameter;
                        bool forceDrill = apTool.Type == ToolType.Drill;
                        // A 0.01 tolerance favours drilling. A 3.0 pin with a 3.0 mill gives 3.0
                        // <= 3.01, so the pins are drilled. A 3.2 pin gives 3.2 > 3.01, so it is
                        // cut as a helix. A Drill-type tool always drills.
                        bool pinSmallerThanTool = pinDiam <= millDiam + 0.01;

                        if (forceDrill || pinSmallerThanTool)
                            builder.BuildAlignmentPinsAsDrills(ap, settings, item.MirrorX, result);
                        else
                            builder.BuildAlignmentPinsHelix(ap, apTool, settings, item.MirrorX, result);
                    }
                    break;

                case JobType.SolderMaskRemoval:
                    // This is a soft cast: a missing toolpath or one of another type writes a
                    // comment instead of moves.
                    SolderMaskToolpath? smp = op.Toolpath as SolderMaskToolpath;
                    if (smp is null)
                    {
                        renderer.EmitComment("Solder mask removal: no toolpath data");
                    }
                    else
                    {
                        builder.BuildSolderMaskRemoval(
                            smp,
                            op.Tool!,
                            settings,
                            op.Layer == BoardLayer.Bottom,
                            item.MirrorX,
                            result);
                    }
                    break;
            }
        }

        result.AddLine("");
        renderer.EmitProgramFooter();
        return result;
    }

    /// <summary>
    /// Each limit notice goes both to the result's Messages and to the program text through the
    /// renderer's license-comment emitter.
    /// </summary>
    private static void EmitLicenseLimitNotice(PostProcessorTemplateRenderer renderer, GCodeBuildResult result, string message)
    {
        result.Messages.Add(message);
        renderer.EmitRequiredLicenseComment(message);
    }

    /// <summary>
    /// DecimalPlaces must lie in 0..8; 0 gives "0", which rounds to integers. With 3 places,
    /// SuppressTrailingZeros gives "0.###", so 1.5 prints "1.5". Without it the format is "0.000"
    /// and 1.5 prints "1.500".
    /// </summary>
    private static string BuildNumberFormat(PostProcessorProfile profile)
    {
        if (profile.DecimalPlaces < 0 || profile.DecimalPlaces > 8)
        {
            throw new ArgumentOutOfRangeException(nameof(profile), "Custom post-processor decimal places must be between 0 and 8.");
        }

        if (profile.DecimalPlaces == 0)
        {
            return "0";
        }

        char digitPlaceholder = profile.SuppressTrailingZeros ? '#' : '0';
        return "0." + new string(digitPlaceholder, profile.DecimalPlaces);
    }

    /// <summary>
    /// CRLF and lone CR become LF and the outer whitespace is trimmed. The result must then equal
    /// one of the two locked templates exactly. Any other spacing or extra line throws.
    /// </summary>
    private static FirstMoveAfterToolChangeOrder ResolveFirstMoveOrder(string? template)
    {
        string normalized = (template ?? string.Empty)
            .Replace("\r\n", "\n", StringComparison.Ordinal)
            .Replace('\r', '\n')
            .Trim();

        return normalized switch
        {
            "G0 Z{SafeZ}\nG0 X{X} Y{Y}" => FirstMoveAfterToolChangeOrder.SafeZThenXy,
            "G0 X{X} Y{Y}\nG0 Z{SafeZ}" => FirstMoveAfterToolChangeOrder.XyThenSafeZ,
            _ => throw new InvalidOperationException(
                "The active custom post-processor contains an unsupported First Move template. Open the Post Processor form and select one of the two locked move orders.")
        };
    }

    /// <summary>
    /// Each contour is wrapped in its own temporary Toolpath. Build is then called once per
    /// contour, which lets BuildProgram count contours one by one against MaxContours.
    /// </summary>
    private void EmitSingleContour(ToolpathContour contour, Tool tool, GCodeSettings settings,
          bool isBottomLayer, bool mirrorX, GCodeBuildResult result, GCodeBuilder builder)
    {
        var temp = new Toolpath { ToolId = tool.ToolId };
        temp.Contours.Add(contour);
        builder.Build(temp, tool, settings, isBottomLayer, mirrorX, result);
    }

    /// <summary>
    /// Values are taken as millimetres and divided by 25.4 for inch output. A SafeZ of 5 with
    /// UnitsMm false gives 0.19685, which prints "0.1969" with "0.0000".
    /// </summary>
    private static string Format(double value, GCodeSettings settings, string numberFormat)
    {
        double mmValue = settings.UnitsMm ? value : (value / 25.4);
        return mmValue.ToString(numberFormat, CultureInfo.InvariantCulture);
    }
}
