/*
 * Builds a complete G-code program for an ordered list of operations into one GCodeBuildResult. It
 * writes a short modal header, tool changes and motions for each operation and a footer, then
 * rewrites the text to LF line endings. BuildProgram routes each job type to a shared GCodeBuilder
 * and, when laser jobs exist, uses a PostProcessorTemplateRenderer for laser on and off blocks.
 * The tracked current tool and the builder's pending safe-Z request are the state carried between
 * operations. Contour and drill totals start from earlierFiles and are checked against
 * apex.Limits.
 */
using FendaTor.Cam.Manufacturing;
using FendaTor.Cam.Toolpaths;
using FendaTor.Cam.Tools;
using FendaTor.Core;

namespace FendaTor.Cam.Gcode.PostProcessors;

public sealed class MaxMakeProgram
{
    /// <summary>
    /// A null or empty list yields only the "No operations" message and no G-code. Passing the
    /// previous file's result as earlierFiles makes the caps count across files. For example, with
    /// ContourCount 4 from earlier and MaxContours 5, just one more contour is written here.
    /// </summary>
    public GCodeBuildResult BuildProgram(
        ApexClass apex,
        IReadOnlyList<ProgramOperationContext> operations,
        PostProcessorProfile profile,
        GCodeBuildResult? earlierFiles = null)
    {
        var result = new GCodeBuildResult();
        var builder = new GCodeBuilder();

        if (operations == null || operations.Count == 0)
        {
            result.Messages.Add("No operations in sequence.");
            return result;
        }

        // The renderer is created only when some job is a laser job, and the later non-null
        // assertions on it rely on that. The profile's laser blocks are checked before any line is
        // written.
        PostProcessorTemplateRenderer? laserRenderer = null;
        if (operations.Any(context =>
                context.SequenceItem.Operation.JobType == JobType.SolderMaskLaserAblation ||
                context.SequenceItem.Operation.JobType == JobType.SilkscreenLaserAblation))
        {
            PostProcessorTemplateRenderer.ValidateLaserControlBlocks(profile);
            // The renderer shares the result with the builder so its output lands in program
            // order, and it works from the project-wide safe Z.
            laserRenderer = new PostProcessorTemplateRenderer(profile, apex, result, apex.CuttingDefaults.General.SafeZ);
        }

        var totalContourCount = earlierFiles?.ContourCount ?? 0;
        var totalDrillCount = earlierFiles?.DrillHoleCount ?? 0;
        EmitProgramHeader(apex, result);

        // null means no spindle tool is loaded, both at the start and after a laser job.
        Tool? currentTool = null;
        foreach (var operationContext in operations)
        {
            var seqItem = operationContext.SequenceItem;
            var op = seqItem.Operation;
            var settings = operationContext.Settings;
            var isLaserOperation =
                op.JobType == JobType.SolderMaskLaserAblation ||
                op.JobType == JobType.SilkscreenLaserAblation;
            // A laser job that follows milling stops the spindle once and clears the tool. This
            // forces a full tool change before the next milling job.
            if (isLaserOperation && currentTool != null)
            {
                laserRenderer!.EmitSpindleStop();
                currentTool = null;
            }

            // Tool change
            if (op.Tool != null && currentTool?.ToolId != op.Tool.ToolId)
            {
                EmitToolChange(op.Tool, settings, result);
                builder.RequestSafeZAfterNextRapidXy();
                currentTool = op.Tool;
            }

            result.AddLine("");
            // Operations without a DisplayName get no heading comment at all.
            if (!string.IsNullOrWhiteSpace(op.DisplayName))
            {
                result.AddLine($"(----- {op.DisplayName} {op.Layer} -----)");
            }

            // Laser jobs never get this retract, and other jobs get it only when no request from a
            // tool change is still pending.
            if (!isLaserOperation && !builder.SafeZAfterNextRapidXyPending)
            {
                result.AddLine("G0 Z" + Format(settings.SafeZ, settings));
            }

            switch (op.JobType)
            {
                case JobType.Contouring:
                {

                    // When the limits forbid the bottom layer, the whole contouring job is dropped
                    // and only the notice is written.
                    if (!apex.Limits.AllowBottomLayer &&
                        op.Layer == BoardLayer.Bottom)
                    {
                        EmitLicenseLimitNotice(result,
                            "Basic restriction: bottom layer contours skipped");

                        break;
                    }

                    // PreparedToolpath must be a Toolpath, since another type makes the cast
                    // throw. Contours go out one at a time so the cap is checked between them.
                    foreach (var tc in ((Toolpath)operationContext.PreparedToolpath).Contours)
                    {
                        // The cap is checked before each contour. For example, with MaxContours 5,
                        // a running total of 4 and three contours here, one contour is written and
                        // then the notice. If the cap is already reached on entry, only the notice
                        // appears.
                        if (totalContourCount >= apex.Limits.MaxContours)
                        {
                            EmitLicenseLimitNotice(result,
                                "Basic limit reached: remaining contours skipped");

                            break;
                        }

                        totalContourCount++;

                        // The operation's tool is used when set, otherwise the tracked tool.
                        EmitSingleContour(
                            tc,
                            (op.Tool ?? currentTool)!,
                            settings,
                            op.Layer == BoardLayer.Bottom,
                            seqItem.MirrorX,
                            result,
                            builder);
                    }

                    break;
                }

                case JobType.Clearing:
                {
                    if (!apex.Limits.AllowBottomLayer &&
                        op.Layer == BoardLayer.Bottom)
                    {
                        EmitLicenseLimitNotice(result,
                            "Basic restriction: bottom layer clearing skipped");

                        break;
                    }

                    // Missing or differently typed clearing data is reported only in Messages; no
                    // G-code comment is added.
                    if (operationContext.PreparedToolpath is not ClearingToolpath clearingToolpath)
                    {
                        result.Messages.Add("Clearing: no toolpath data.");
                    }
                    else
                    {
                        builder.BuildClearing(
                            clearingToolpath,
                            op.Tool!,
                            settings,
                            op.Layer == BoardLayer.Bottom,
                            seqItem.MirrorX,
                            result);
                    }
                    break;
                }

                case JobType.Drilling:
                {
                    // The limiter gets the regions, the hole cap and the holes already used. It
                    // returns the regions to drill, their hole count and whether any were left
                    // out.
                    var drillLimit = DrillRegionLimiter.Limit(
                        op.DrillRegions,
                        apex.Limits.MaxDrillHoles,
                        totalDrillCount);

                    builder.BuildDrilling(drillLimit.Regions, op.Tool!, settings,
                        op.Layer == BoardLayer.Bottom, seqItem.MirrorX, result);

                    // Only the holes actually selected are added, so the total handed to a later
                    // file matches what was drilled.
                    totalDrillCount += drillLimit.SelectedHoleCount;

                    if (drillLimit.WasLimited)
                    {
                        EmitLicenseLimitNotice(result,
                            "Basic limit reached: remaining drill holes skipped");
                    }

                    break;
                }

                case JobType.EdgeCut:
                {
                    if (!apex.Limits.AllowEdgeCut)
                    {
                        EmitLicenseLimitNotice(result,
                            "Basic restriction: edge cuts disabled");
                    }
                    else
                    {
                        // The edge-cut path comes from the operation's own Toolpath and is cast,
                        // so any other type throws; no bottom-layer flag is passed for edge cuts.
                        var ecTp = (EdgeCutToolpath)op.Toolpath!;

                        builder.BuildEdgeCut(
                            ecTp,
                            op.Tool!,
                            settings,
                            seqItem.MirrorX,
                            result);
                    }
                    break;
                }
                case JobType.AlignmentPins:
                {
                    var ap = op.AlignmentPins;
                    // With no pin data or no pins, only a message is recorded and no G-code is
                    // written for this job.
                    if (ap == null || ap.PinsWorld.Count == 0)
                    {
                        result.Messages.Add("Alignment pins: no data.");
                    }
                    else
                    {
                        var t = op.Tool!;
                        var pinD = ap.PinDiameter;
                        var toolMill = t.MillDiameter;
                        var drillTool = t.Type == ToolType.Drill;
                        // All pins are drilled with a drill tool. Otherwise pins up to the mill
                        // diameter plus 0.01 are drilled and wider ones are cut as helices.
                        // Example: with a 1.0 mill, a 1.005 pin is drilled and a 1.2 pin is cut as
                        // a helix.
                        var smallPin = pinD <= toolMill + 0.01;
                        if (drillTool || smallPin)
                        {
                            builder.BuildAlignmentPinsAsDrills(ap, settings, seqItem.MirrorX, result);
                        }
                        else
                        {
                            builder.BuildAlignmentPinsHelix(ap, t, settings, seqItem.MirrorX, result);
                        }
                    }
                    break;
                }
                case JobType.SolderMaskRemoval:
                {
                    if (op.Toolpath is not SolderMaskToolpath sm)
                    {
                        result.Messages.Add("Solder mask removal: no toolpath data.");
                    }
                    else
                    {
                        builder.BuildSolderMaskRemoval(sm, op.Tool!, settings,
                            op.Layer == BoardLayer.Bottom, seqItem.MirrorX, result);
                    }
                    break;
                }
                case JobType.SolderMaskLaserAblation:
                {
                    if (operationContext.PreparedToolpath is not LaserAblationToolpath laser)
                    {
                        result.Messages.Add("Solder mask laser ablation: no toolpath data.");
                    }
                    else
                    {
                        // Passing the renderer's start and stop methods as callbacks lets the
                        // builder switch the laser at the right points along the path.
                        builder.BuildLaserAblation(
                            laser,
                            settings,
                            op.Layer == BoardLayer.Bottom,
                            seqItem.MirrorX,
                            result,
                            laserRenderer!.EmitLaserStart,
                            laserRenderer.EmitLaserStop);
                    }
                    break;
                }
                case JobType.SilkscreenLaserAblation:
                {
                    if (operationContext.PreparedToolpath is not SilkscreenToolpath laser)
                    {
                        result.Messages.Add("Silkscreen laser: no toolpath data.");
                    }
                    else
                    {
                        builder.BuildSilkscreenLaser(
                            laser,
                            settings,
                            op.Layer == BoardLayer.Bottom,
                            seqItem.MirrorX,
                            result,
                            laserRenderer!.EmitLaserStart,
                            laserRenderer.EmitLaserStop);
                    }
                    break;
                }
            }
        }

        EmitProgramFooter(apex, result);
        // Normalising after the footer covers every line, including those written by the builder
        // and the renderer; the counts are set afterwards and are unaffected.
        NormalizeLineEndingsToLf(result);
        result.ContourCount = totalContourCount;
        result.DrillHoleCount = totalDrillCount;

        return result;
    }

    private void EmitProgramHeader(ApexClass apex, GCodeBuildResult r)
    {
        // The header holds only the unit code chosen from apex.OutputUnits and the modal codes
        // G90, G94, G17 and G54, with no comments or timestamp.
        r.AddLine(apex.OutputUnits == Utils.ImportUnits.Millimeters ? "G21" : "G20");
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
        // The "0.####" pattern drops trailing zeros and keeps at most four decimals, so 5.0 prints
        // as "5" and 0.19685 as "0.1969".
        r.AddLine("G0 Z" + ProgramBuilder.SafeZInOutputUnits(apex).ToString("0.####", System.Globalization.CultureInfo.InvariantCulture));
        r.AddLine("M30");
    }

    /// <summary>
    /// M6 and the tool number share one line after M5 and a retract to the operation's safe Z. S
    /// and M3 follow only when SpindleOn is set.
    /// </summary>
    private void EmitToolChange(Tool tool, GCodeSettings settings, GCodeBuildResult r)
    {
        r.AddLine("");
        r.AddLine("M5");
        r.AddLine("G0 Z" + Format(settings.SafeZ, settings));
        r.AddLine($"M6 T{tool.ToolId}");
        r.AddLine("");
        if (settings.SpindleOn)
        {
            r.AddLine($"S{settings.SpindleRpm}");
            r.AddLine("M3");
        }
    }

    /// <summary>
    /// Each notice is recorded twice: in Messages for the caller and as a parenthesised comment in
    /// the G-code.
    /// </summary>
    private static void EmitLicenseLimitNotice(
        GCodeBuildResult result,
        string message)
    {
        result.Messages.Add(message);
        result.AddLine("( " + message + " )");
    }

    /// <summary>
    /// CRLF is replaced before lone CR, because the reverse order would turn each CRLF into two
    /// line breaks. For example, "G21\r\nG90\r" becomes "G21\nG90\n". Null or empty text is left
    /// unchanged.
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
    /// Wraps one contour in a new single-contour Toolpath carrying the tool's ID, so builder.Build
    /// handles exactly that contour.
    /// </summary>
    private void EmitSingleContour(
        ToolpathContour contour,
        Tool tool,
        GCodeSettings settings,
        bool isBottomLayer,
        bool mirrorX,
        GCodeBuildResult result,
        GCodeBuilder builder)
    {
        var tp = new Toolpath
        {
            ToolId = tool.ToolId
        };

        tp.Contours.Add(contour);

        builder.Build(tp, tool, settings, isBottomLayer, mirrorX, result);
    }

    /// <summary>
    /// When UnitsMm is false the value is divided by 25.4 to give inches. It is always printed with
    /// four decimals and a dot separator, so 5 gives "5.0000" in millimetres and "0.1969" in
    /// inches.
    /// </summary>
    private string Format(double v, GCodeSettings s)
    {
        double outputValue = s.UnitsMm ? v : v / 25.4;
        return outputValue.ToString("0.0000", System.Globalization.CultureInfo.InvariantCulture);
    }
}
