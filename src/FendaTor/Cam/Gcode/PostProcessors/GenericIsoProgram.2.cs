/*
 * Turns an ordered list of prepared operations into one G-code program inside a GCodeBuildResult.
 * BuildProgram writes a fixed header, then for each operation an optional tool change, a heading
 * comment and the motions, then a footer. The motions come from a shared GCodeBuilder that writes
 * into the same result. Laser jobs also get a PostProcessorTemplateRenderer, which supplies the
 * laser start and stop blocks. A tracked current tool carries across operations, and contour and
 * drill totals start from earlierFiles, are checked against apex.Limits and are stored back on the
 * result.
 */
using FendaTor.Cam.Manufacturing;
using FendaTor.Cam.Toolpaths;
using FendaTor.Cam.Tools;
using FendaTor.Core;

namespace FendaTor.Cam.Gcode.PostProcessors;

public sealed class GenericIsoProgram
{
    /// <summary>
    /// With a null or empty list, the result holds only the "No operations" message and no G-code.
    /// Passing the previous file's result as earlierFiles makes the contour and drill caps count
    /// across files. For example, with earlierFiles.ContourCount 3 and MaxContours 5, only two more
    /// contours are written here.
    /// </summary>
    public GCodeBuildResult BuildProgram(ApexClass apex, IReadOnlyList<ProgramOperationContext> operations, PostProcessorProfile profile, GCodeBuildResult? earlierFiles = null)
    {

        var result = new GCodeBuildResult();
        var builder = new GCodeBuilder();

        if (operations == null || operations.Count == 0)
        {
            result.Messages.Add("No operations in sequence.");
            return result;
        }

        // The renderer exists only when at least one laser job is in the list, which is what the
        // later non-null assertions on it rely on.
        PostProcessorTemplateRenderer? laserRenderer = null;
        if (operations.Any(context =>
                context.SequenceItem.Operation.JobType == JobType.SolderMaskLaserAblation ||
                context.SequenceItem.Operation.JobType == JobType.SilkscreenLaserAblation))
        {
            // The profile's laser control blocks are checked before the header or any other line
            // is written.
            PostProcessorTemplateRenderer.ValidateLaserControlBlocks(profile);
            // The renderer appends to the same result as the builder, so its blocks land in
            // program order; it gets the project-wide safe Z rather than the per-operation one.
            laserRenderer = new PostProcessorTemplateRenderer(profile, apex, result, apex.CuttingDefaults.General.SafeZ);
        }

        // Running totals continue from the previous file's counts, or from zero when there is
        // none.
        var totalContourCount = earlierFiles?.ContourCount ?? 0;
        var totalDrillCount = earlierFiles?.DrillHoleCount ?? 0;

        EmitProgramHeader(apex, result);

        // Holds the tool loaded by the last tool change; null means no spindle tool is active,
        // either at the start or after a laser job.
        Tool? currentMachineTool = null;

        foreach (var operationContext in operations)
        {
            var seqItem = operationContext.SequenceItem;
            var operation = seqItem.Operation;
            var settings = operationContext.Settings;
            var isLaserOperation =
                operation.JobType == JobType.SolderMaskLaserAblation ||
                operation.JobType == JobType.SilkscreenLaserAblation;
            // Before a laser job that follows milling, the spindle is stopped once and the tracked
            // tool is cleared. The next milling job with a tool therefore writes a full tool
            // change again.
            if (isLaserOperation && currentMachineTool != null)
            {
                laserRenderer!.EmitSpindleStop();
                currentMachineTool = null;
            }

            // A change is written only when the operation's tool ID differs from the tracked one,
            // so consecutive operations using the same ID share one tool change. An operation
            // without a tool keeps the current one.
            if (operation.Tool != null && currentMachineTool?.ToolId != operation.Tool.ToolId)
            {
                EmitToolChange(operation.Tool, settings, result);
                currentMachineTool = operation.Tool;
            }

            result.AddLine("");
            // When DisplayName is blank the heading uses the job type instead, e.g. "(-----
            // Drilling Bottom -----)".
            var head = string.IsNullOrWhiteSpace(operation.DisplayName)
                ? $"{operation.JobType} {operation.Layer}"
                : $"{operation.DisplayName} {operation.Layer}";
            result.AddLine("(----- " + head + " -----)");
            // Every non-laser job starts with a rapid move to its own safe Z; laser jobs skip it.
            if (!isLaserOperation)
            {
                result.AddLine("G0 Z" + Format(settings.SafeZ, settings));
            }

            switch (operation.JobType)
            {
                case JobType.Contouring:
                {
                    // When the limits forbid the bottom layer, the whole contouring job is dropped
                    // and only the notice is written.
                    if (!apex.Limits.AllowBottomLayer &&
                        operation.Layer == BoardLayer.Bottom)
                    {
                        EmitLicenseLimitNotice(result,
                            "Basic restriction: bottom layer contours skipped");
                        break;
                    }

                    // PreparedToolpath must be a Toolpath here, since any other type makes the
                    // cast throw. Contours are emitted one by one so the cap can be checked
                    // between them.
                    foreach (var tc in ((Toolpath)operationContext.PreparedToolpath).Contours)
                    {
                        // The cap is checked before each contour. For example, with MaxContours 5,
                        // a running total of 4 and three contours here, one contour is written and
                        // then the notice. When the cap is already reached on entry, only the
                        // notice is written.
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
                            (operation.Tool ?? currentMachineTool)!,
                            settings,
                            operation.Layer == BoardLayer.Bottom,
                            seqItem.MirrorX,
                            result,
                            builder);
                    }

                    break;
                }

                case JobType.Clearing:
                {
                    if (!apex.Limits.AllowBottomLayer &&
                        operation.Layer == BoardLayer.Bottom)
                    {
                        EmitLicenseLimitNotice(result,
                            "Basic restriction: bottom layer clearing skipped");

                        break;
                    }

                    // A missing or differently typed clearing toolpath is reported only in
                    // Messages, with no comment in the G-code.
                    if (operationContext.PreparedToolpath is not ClearingToolpath clearingToolpath)
                    {
                        result.Messages.Add("Clearing: no toolpath data.");
                    }
                    else
                    {
                        builder.BuildClearing(
                            clearingToolpath,
                            operation.Tool!,
                            settings,
                            operation.Layer == BoardLayer.Bottom,
                            seqItem.MirrorX,
                            result);
                    }
                    break;
                }

                case JobType.Drilling:
                {
                    // The limiter gets the regions, the hole cap and the holes already used. It
                    // returns the regions to drill, how many holes they hold and whether any were
                    // left out.
                    var drillLimit = DrillRegionLimiter.Limit(
                        operation.DrillRegions,
                        apex.Limits.MaxDrillHoles,
                        totalDrillCount);

                    builder.BuildDrilling(drillLimit.Regions, operation.Tool!, settings,
                        operation.Layer == BoardLayer.Bottom, seqItem.MirrorX, result);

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
                        // The edge-cut path is read from the operation's own Toolpath and cast, so
                        // any other type throws; no bottom-layer flag is passed for edge cuts.
                        var ecTp = (EdgeCutToolpath)operation.Toolpath!;

                        builder.BuildEdgeCut(
                            ecTp,
                            operation.Tool!,
                            settings,
                            seqItem.MirrorX,
                            result);
                    }
                    break;
                }
                case JobType.AlignmentPins:
                {
                    // With no pin data or an empty pin list, only a comment line is written.
                    var ap = operation.AlignmentPins;
                    if (ap == null || ap.PinsWorld.Count == 0)
                    {
                        result.AddLine("( Alignment pins: no data )");
                    }
                    else
                    {
                        var t = operation.Tool!;
                        var pinD = ap.PinDiameter;
                        var toolMill = t.MillDiameter;
                        var drillTool = t.Type == ToolType.Drill;
                        // All pins are drilled when the tool is a drill. Otherwise pins no wider
                        // than the mill diameter plus 0.01 are drilled, and wider ones are cut as
                        // helices. Example: with a 1.0 mill, a 1.005 pin is drilled and a 1.2 pin
                        // takes the helix path.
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
                    if (operation.Toolpath is not SolderMaskToolpath sm)
                    {
                        result.AddLine("( Solder mask removal: no toolpath data )");
                    }
                    else
                    {
                        builder.BuildSolderMaskRemoval(sm, operation.Tool!, settings,
                            operation.Layer == BoardLayer.Bottom, seqItem.MirrorX, result);
                    }
                    break;
                }
                case JobType.SolderMaskLaserAblation:
                {
                    if (operationContext.PreparedToolpath is not LaserAblationToolpath laser)
                    {
                        result.AddLine("( Solder mask laser ablation: no toolpath data )");
                    }
                    else
                    {
                        // The renderer's start and stop methods are passed as callbacks, so the
                        // builder decides where along the path the laser is switched on and off.
                        builder.BuildLaserAblation(
                            laser,
                            settings,
                            operation.Layer == BoardLayer.Bottom,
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
                        result.AddLine("( Silkscreen laser: no toolpath data )");
                    }
                    else
                    {
                        builder.BuildSilkscreenLaser(
                            laser,
                            settings,
                            operation.Layer == BoardLayer.Bottom,
                            seqItem.MirrorX,
                            result,
                            laserRenderer!.EmitLaserStart,
                            laserRenderer.EmitLaserStop);
                    }
                    break;
                }
            }
        }

        // The final totals are stored on the result after the footer so a following file can
        // continue counting from them.
        EmitProgramFooter(apex, result);
        result.ContourCount = totalContourCount;
        result.DrillHoleCount = totalDrillCount;

        return result;
    }

    /// <summary>
    /// Picks G21 or G20 from apex.OutputUnits, then sets absolute positioning (G90), feed per
    /// minute (G94), the XY plane (G17) and work offset G54. The timestamp makes the text differ on
    /// every build.
    /// </summary>
    private void EmitProgramHeader(ApexClass apex, GCodeBuildResult r)
    {
        r.AddLine("( FendaTor - CNC Program )");
        r.AddLine($"( Generated: {DateTime.Now:yyyy-MM-dd HH:mm:ss} )");
        r.AddLine("( ----- Header -----)");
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
        r.AddLine("( ----- End of program ----- )");
        // M5 stops the spindle before the final retract, and M30 ends the program.
        r.AddLine("M5");
        // The footer uses the project-wide safe Z, written with up to four decimals and converted
        // to inches when the header selects G20.
        r.AddLine("G0 Z" + ProgramBuilder.SafeZInOutputUnits(apex).ToString("0.####", System.Globalization.CultureInfo.InvariantCulture));
        r.AddLine("M30");
    }

    /// <summary>
    /// Writes M5 and a retract to the operation's safe Z, then T and M6. S and M3 are written only
    /// when SpindleOn is set, so the spindle stays off after the change otherwise.
    /// </summary>
    private void EmitToolChange(Tool tool, GCodeSettings settings, GCodeBuildResult r)
    {
        r.AddLine("");
        r.AddLine("(----- Tool change -> " + tool.DisplayName + " -----)");
        r.AddLine("M5");
        r.AddLine("G0 Z" + Format(settings.SafeZ, settings));
        r.AddLine($"T{tool.ToolId}");
        r.AddLine("M6");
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
    /// Wraps one contour in a new single-contour Toolpath carrying the tool's ID, so builder.Build
    /// processes exactly that contour.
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
