/*
 * Builds a G-code program with a fixed layout for the MaxMakeId profile, without any template
 * rendering. The header holds only the unit and modal commands, and each tool change is a spindle
 * stop, a Z10 retract and one "M6 T" line. After each tool change, the GCodeBuilder is asked to
 * position XY before safe Z. While that request is pending, the per-operation safe-Z line is left
 * out. Contour and drill-hole counters span all operations, so the limits in apex.Limits cap the
 * whole program. Finally every CR in the finished text is turned into LF.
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
/// MAXMAKE controller output built by native FendaTor operation builders.
///
/// The program carries no header, tool-change or operation comments; the tool change is
/// emitted as a single "M6 T" line. After every tool change the first move positions XY
/// before safe Z. Line endings of the finished program are normalized to LF.
/// </summary>
public sealed class MaxMakeProgram
{
    public GCodeBuildResult BuildProgram(
        ApexClass apex,
        IReadOnlyList<ProgramOperationContext> operations,
        PostProcessorProfile profile)
    {
        var result = new GCodeBuildResult();
        var builder = new GCodeBuilder();
        // With no operations, only the message is returned and the text has no header or footer.
        if (operations is null || operations.Count == 0)
        {
            result.Messages.Add("No operations in sequence.");
            return result;
        }

        // These counters are shared across all operations, so the caps apply to the program total.
        int contourCount = 0;
        int drillHoleCount = 0;

        EmitProgramHeader(apex, result);

        Tool? currentTool = null;
        foreach (var operation in operations)
        {
            var item = operation.SequenceItem;
            var op = item.Operation;
            GCodeSettings settings = operation.Settings;
            // A change is emitted only when the tool instance differs. An operation with no tool
            // keeps the current tool.
            if (op.Tool is not null && !ReferenceEquals(currentTool, op.Tool))
            {
                EmitToolChange(op.Tool, settings, result);

                // The first move after this tool change positions XY before safe Z,
                // whatever the operation type.
                builder.RequestSafeZAfterNextRapidXy();

                currentTool = op.Tool;
            }

            result.AddLine("");
            // While the post-tool-change request is pending, this retract is omitted so that no Z
            // move comes before the first XY rapid. Operations that follow under the same tool get
            // the retract again.
            if (!builder.SafeZAfterNextRapidXyPending)
                result.AddLine("G0 Z" + Format(settings.SafeZ, settings));

            switch (op.JobType)
            {
                case JobType.Contouring:
                    // A forbidden bottom layer skips the whole operation and writes the notice in
                    // its place.
                    if (!apex.Limits.AllowBottomLayer && op.Layer == BoardLayer.Bottom)
                    {
                        EmitLicenseLimitNotice(result, "Basic restriction: bottom layer contours skipped");
                        break;
                    }

                    foreach (ToolpathContour contour in operation.PreparedToolpath.Contours)
                    {
                        // Hitting the cap ends this operation's contours. Later contouring
                        // operations with contours each add the notice again.
                        if (contourCount >= apex.Limits.MaxContours)
                        {
                            EmitLicenseLimitNotice(result, "Basic limit reached: remaining contours skipped");
                            break;
                        }

                        contourCount++;
                        // Unlike the other two programs, there is no fallback to the current tool,
                        // so a contouring operation here needs its own tool.
                        EmitSingleContour(contour, op.Tool!, settings,
                            op.Layer == BoardLayer.Bottom, item.MirrorX, result, builder);
                    }
                    break;

                case JobType.Drilling:
                    // Holes already emitted are passed in so the cap spans operations. Only the
                    // selected holes are added to the total.
                    DrillRegionLimitResult drillResult = DrillRegionLimiter.Limit(
                        op.DrillRegions,
                        apex.Limits.MaxDrillHoles,
                        drillHoleCount);
                    builder.BuildDrilling(drillResult.Regions, op.Tool!, settings,
                        op.Layer == BoardLayer.Bottom, item.MirrorX, result);
                    drillHoleCount += drillResult.SelectedHoleCount;
                    if (drillResult.WasLimited)
                        EmitLicenseLimitNotice(result, "Basic limit reached: remaining drill holes skipped");
                    break;

                case JobType.EdgeCut:
                    if (!apex.Limits.AllowEdgeCut)
                    {
                        EmitLicenseLimitNotice(result, "Basic restriction: edge cuts disabled");
                        break;
                    }

                    // This is a hard cast: an EdgeCut operation whose Toolpath is of another type
                    // throws InvalidCastException.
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
                        // A missing pin set is reported only through Messages, and no line is
                        // written to the program.
                        result.Messages.Add("Alignment pins: no data.");
                    }
                    else
                    {
                        Tool apTool = op.Tool!;
                        double pinDiam = ap.PinDiameter;
                        double millDiam = apTool.MillDiameter;
                        bool forceDrill = apTool.Type == ToolType.Drill;
                        // The 0.01 tolerance favours drilling: a 3.0 pin with a 3.0 mill is
                        // drilled, a 3.2 pin is cut as a helix. A Drill-type tool always drills.
                        bool pinSmallerThanTool = pinDiam <= millDiam + 0.01;

                        if (forceDrill || pinSmallerThanTool)
                            builder.BuildAlignmentPinsAsDrills(ap, settings, item.MirrorX, result);
                        else
                            builder.BuildAlignmentPinsHelix(ap, apTool, settings, item.MirrorX, result);
                    }
                    break;

                case JobType.SolderMaskRemoval:
                    SolderMaskToolpath? smp = op.Toolpath as SolderMaskToolpath;
                    if (smp is null)
                    {
                        // A missing or differently typed toolpath is reported only through
                        // Messages.
                        result.Messages.Add("Solder mask removal: no toolpath data.");
                    }
                    else
                    {
                        builder.BuildSolderMaskRemoval(smp, op.Tool!, settings,
                            op.Layer == BoardLayer.Bottom, item.MirrorX, result);
                    }
                    break;
            }
        }

        EmitProgramFooter(apex, result);

        // This runs after the footer, as the last step, so it covers every line, including any the
        // builder produced with CR endings.
        NormalizeLineEndingsToLf(result);
        return result;
    }

    // -------------------------------------------------------------------------
    // Program header / footer
    // -------------------------------------------------------------------------

    private void EmitProgramHeader(ApexClass apex, GCodeBuildResult r)
    {
        // Only the unit command varies, taken from apex.OutputUnits. The other four lines are
        // fixed.
        r.AddLine((apex.OutputUnits == OutputUnits.Millimetres) ? "G21" : "G20");
        r.AddLine("G90");
        r.AddLine("G94");
        r.AddLine("G17");
        r.AddLine("G54");
        r.AddLine("");
    }

    private void EmitProgramFooter(ApexClass apex, GCodeBuildResult r)
    {
        r.AddLine("");
        r.AddLine("M5");
        r.AddLine("G0 Z10");
        r.AddLine("M30");
    }

    // -------------------------------------------------------------------------
    // Tool change — a single "M6 T" line, no comments.
    // -------------------------------------------------------------------------

    private void EmitToolChange(Tool tool, GCodeSettings settings, GCodeBuildResult r)
    {
        r.AddLine("");




        r.AddLine("M5");
        r.AddLine("G0 Z10");
        r.AddLine($"M6 T{tool.ToolId}");
        r.AddLine("");

        if (settings.SpindleOn)
        {
            r.AddLine($"S{settings.SpindleRpm}");
            r.AddLine("M3");
        }
    }

    /// <summary>
    /// The notice is recorded in Messages and also written into the program text as a parenthesized
    /// comment.
    /// </summary>
    private static void EmitLicenseLimitNotice(GCodeBuildResult result, string message)
    {
        result.Messages.Add(message);
        result.AddLine("( " + message + " )");
    }

    /// <summary>
    /// Null or empty text is left as it is. CRLF is replaced before lone CR so that each "\r\n"
    /// becomes one "\n" rather than two.
    /// </summary>
    private static void NormalizeLineEndingsToLf(GCodeBuildResult result)
    {
        if (string.IsNullOrEmpty(result.GCodeText))
        {
            return;
        }

        result.GCodeText = result.GCodeText
            .Replace("\r\n", "\n", StringComparison.Ordinal)
            .Replace('\r', '\n');
    }

    /// <summary>
    /// Each contour gets its own temporary Toolpath, so each Build call covers one contour and
    /// matches the per-contour limit count.
    /// </summary>
    private void EmitSingleContour(ToolpathContour contour, Tool tool,
        GCodeSettings settings, bool isBottomLayer, bool mirrorX,
        GCodeBuildResult result, GCodeBuilder builder)
    {
        var temp = new Toolpath { ToolId = tool.ToolId };
        temp.Contours.Add(contour);
        builder.Build(temp, tool, settings, isBottomLayer, mirrorX, result);
    }

    /// <summary>
    /// Millimetre values are divided by 25.4 for inch output and always printed with four decimals.
    /// For example, SafeZ 5 prints "0.1969".
    /// </summary>
    private string Format(double v, GCodeSettings s)
    {
        double mmValue = s.UnitsMm ? v : (v / 25.4);
        string numberFormat = "0.0000";
        return mmValue.ToString(numberFormat, CultureInfo.InvariantCulture);
    }
}
