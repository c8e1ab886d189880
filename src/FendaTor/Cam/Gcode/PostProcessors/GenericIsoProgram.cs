/*
 * Builds a G-code program in a fixed ISO-style layout, with parenthesized comments and no profile
 * templates. It writes a header that chooses G21 or G20 from apex.OutputUnits. It then walks the
 * operations in order: a tool-change block when the tool instance changes, then a comment line and
 * a safe-Z retract for every operation, then the moves from a GCodeBuilder for each job type.
 * Contour and drill-hole counters span the whole program so that the limits in apex.Limits cap the
 * total. A footer stops the spindle, retracts and ends with M30.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using FendaTor.Cam.Tools;
using FendaTor.Cam.Toolpaths;
using FendaTor.Core;
using FendaTor.Cam.Manufacturing;



namespace FendaTor.Cam.Gcode.PostProcessors;
public sealed class GenericIsoProgram
{



    public GCodeBuildResult BuildProgram(
        ApexClass apex,
        IReadOnlyList<ProgramOperationContext> operations,
        PostProcessorProfile profile)
    {
        var result = new GCodeBuildResult();
        var builder = new GCodeBuilder();
        // With no operations, only the message is returned: no header or footer is written.
        if (operations is null || operations.Count == 0)
        {
            result.Messages.Add("No operations in sequence.");
            return result;
        }

        // These counters are shared by all operations, so the limits apply to the program as a
        // whole.
        int contourCount = 0;
        int drillHoleCount = 0;

        EmitProgramHeader(apex, result);

        Tool? currentTool = null;
        foreach (var operation in operations)
        {
            var item = operation.SequenceItem;
            var op = item.Operation;
            GCodeSettings settings = operation.Settings;
            // A change is emitted only when the tool instance differs from the last one.
            // Operations without a tool keep the current tool.
            if (op.Tool is not null && !ReferenceEquals(currentTool, op.Tool))
            {
                EmitToolChange(op.Tool, settings, result);
                currentTool = op.Tool;
            }

            result.AddLine("");
            result.AddLine($"(----- {op.JobType} {op.Layer} -----)");
            // Unlike the custom and second built-in programs, this one never defers the first
            // move. Every operation starts with an unconditional safe-Z retract.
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

                    foreach (var contour in operation.PreparedToolpath.Contours)
                    {
                        // After the cap is reached, the rest of this operation and the contours of
                        // later contouring operations are skipped. Each of those operations adds
                        // its own notice.
                        if (contourCount >= apex.Limits.MaxContours)
                        {
                            EmitLicenseLimitNotice(result, "Basic limit reached: remaining contours skipped");
                            break;
                        }

                        contourCount++;
                        // If the operation has no tool, the contour is cut with the tool left
                        // active by an earlier operation.
                        EmitSingleContour(contour, (op.Tool ?? currentTool)!, settings,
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
                    builder.BuildDrilling(
                        drillResult.Regions,
                        op.Tool!,
                        settings,
                        op.Layer == BoardLayer.Bottom,
                        item.MirrorX,
                        result);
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

                    // This is a hard cast: an EdgeCut operation whose Toolpath has another type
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
                        result.AddLine("( Alignment pins: no data )");
                    }
                    else
                    {
                        Tool apTool = op.Tool!;
                        double pinDiam = ap.PinDiameter;
                        double millDiam = apTool.MillDiameter;
                        bool forceDrill = apTool.Type == ToolType.Drill;
                        // A pin up to 0.01 larger than the mill diameter is still drilled. A 3.0
                        // pin with a 3.0 mill is drilled; a 3.2 pin with a 3.0 mill is cut as a
                        // helix.
                        bool pinSmallerThanTool = pinDiam <= millDiam + 0.01;

                        if (forceDrill || pinSmallerThanTool)
                            builder.BuildAlignmentPinsAsDrills(ap, settings, item.MirrorX, result);
                        else
                            builder.BuildAlignmentPinsHelix(ap, apTool, settings, item.MirrorX, result);
                    }
                    break;

                case JobType.SolderMaskRemoval:
                    // A missing or differently typed toolpath produces a comment line instead of
                    // moves.
                    SolderMaskToolpath? smp = op.Toolpath as SolderMaskToolpath;
                    if (smp is null)
                    {
                        result.AddLine("( Solder mask removal: no toolpath data )");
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

        EmitProgramFooter(apex, result);

        return result;
    }





    private void EmitProgramHeader(ApexClass apex, GCodeBuildResult r)
    {
        r.AddLine("( FendaTor - CNC Program )");
        // The timestamp uses the machine's local time.
        r.AddLine($"( Generated: {DateTime.Now:yyyy-MM-dd HH:mm:ss} )");
        r.AddLine("( ----- Header -----)");


        // The unit command follows apex.OutputUnits, while Format converts coordinates from each
        // operation's settings.UnitsMm.
        r.AddLine(apex.OutputUnits == OutputUnits.Millimetres ? "G21" : "G20");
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
        r.AddLine("M5");
        // Z10 (mm) is converted to the output units in both the footer and the tool change.
        r.AddLine(apex.OutputUnits == OutputUnits.Millimetres
            ? "G0 Z10"
            : "G0 Z" + (10 / 25.4).ToString("0.0000", CultureInfo.InvariantCulture));
        r.AddLine("M30");
    }

    /// <summary>
    /// The block stops the spindle, retracts to 10 in Format's units, selects T by ToolId and
    /// issues M6. The spindle is restarted with S and M3 only when settings.SpindleOn is set, so
    /// otherwise it stays stopped for the operation.
    /// </summary>
    private void EmitToolChange(Tool tool, GCodeSettings settings, GCodeBuildResult r)
    {

        r.AddLine("");
        r.AddLine("(----- Tool change -> " + tool.DisplayName + " -----)");


        r.AddLine("M5");
        r.AddLine("G0 Z" + Format(10, settings));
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
    /// Each limit notice is recorded in Messages and also written into the program as a
    /// parenthesized comment.
    /// </summary>
    private static void EmitLicenseLimitNotice(GCodeBuildResult result, string message)
    {
        result.Messages.Add(message);
        result.AddLine("( " + message + " )");
    }











    /// <summary>
    /// Wrapping one contour in a temporary Toolpath makes each Build call cover exactly one
    /// contour, which matches the per-contour limit count.
    /// </summary>
    private void EmitSingleContour(ToolpathContour contour, Tool tool, GCodeSettings settings,
      bool isBottomLayer, bool mirrorX, GCodeBuildResult result, GCodeBuilder builder)
    {
        var temp = new Toolpath { ToolId = tool.ToolId };
        temp.Contours.Add(contour);
        builder.Build(temp, tool, settings, isBottomLayer, mirrorX, result);
    }












    /// <summary>
    /// The output always has four decimals. For inch output 10 becomes 10 / 25.4 = 0.3937007, which
    /// prints "0.3937".
    /// </summary>
    private string Format(double v, GCodeSettings s)
    {
        double mmValue = s.UnitsMm ? v : (v / 25.4);
        string numberFormat = "0.0000";
        return mmValue.ToString(numberFormat, CultureInfo.InvariantCulture);
    }









}
