/*
 * Turns laser calibration toolpaths into complete G-Code programs. One overload writes
 * feed-and-power rows of labelled marks; the other writes overlap samples at one known feed and
 * power. Both validate their inputs and the profile's laser blocks, then send every line through a
 * GCodeWriter and a PostProcessorTemplateRenderer that share one GCodeBuildResult. Each program is
 * a commented header, the body, then a laser-off, a return to origin and M30, after which the
 * whole text is reformatted per the profile. A nullable active-power value is passed by reference
 * through the helpers, so laser start and stop blocks appear only when the power changes.
 */
using System;
using FendaTor.Cam.Gcode.PostProcessors;
using FendaTor.Cam.Toolpaths;
using FendaTor.Core;

namespace FendaTor.Cam.Gcode;

/// <summary>
/// Emits laser-safe G-Code for framing, rendered feed-and-power calibration labels, and short overlap strokes.
/// </summary>
public static class LaserCalibrationGCodeBuilder
{
    /// <summary>
    /// Builds a G-Code program from a laser calibration toolpath.
    /// </summary>
    /// <param name="toolpath">The calibration toolpath to emit.</param>
    /// <param name="apex">The project settings that control unit selection and output formatting.</param>
    /// <param name="profile">The selected postprocessor profile.</param>
    public static GCodeBuildResult BuildProgram(
        LaserCalibrationToolpath toolpath,
        ApexClass apex,
        PostProcessorProfile profile)
    {
        ArgumentNullException.ThrowIfNull(toolpath);
        ArgumentNullException.ThrowIfNull(apex);
        ArgumentNullException.ThrowIfNull(profile);

        // An empty row list is rejected before any output, so no program made of only a header and
        // an ending is produced.
        if (toolpath.Rows.Count == 0)
            throw new ArgumentException("The laser calibration toolpath does not contain any rows.", nameof(toolpath));

        // The profile's laser blocks are checked before the result and writer exist, so an invalid
        // profile fails without partial text.
        PostProcessorTemplateRenderer.ValidateLaserControlBlocks(profile);

        GCodeBuildResult result = new GCodeBuildResult();
        GCodeWriter writer = new GCodeWriter(result);
        // Any output unit other than millimetres selects inch scaling for the X, Y and F words
        // written below.
        writer.SetUnits(apex.OutputUnits == Utils.ImportUnits.Millimeters);

        string numberFormat = BuildNumberFormat(profile);
        PostProcessorTemplateRenderer renderer = new PostProcessorTemplateRenderer(
            profile,
            apex,
            result,
            toolChangeZ: 0);
        // Tracks the last laser power written to the program; null means no laser state has been
        // emitted yet.
        int? activePowerValue = null;

        renderer.EmitProgramHeader();
        renderer.EmitComment("FendaTor laser calibration program");
        renderer.EmitComment("Postprocessor: " + profile.Name);
        renderer.EmitComment("Target: " + FormatTarget(toolpath.Target));
        renderer.EmitComment("Focus Z: " + writer.Format(toolpath.FocusZ, numberFormat) + " mm");
        renderer.EmitComment($"Passes: {toolpath.Passes}");
        renderer.EmitComment("Laser beam diameter: " + writer.Format(toolpath.BeamDiameter, numberFormat) + " mm");
        renderer.EmitComment("Engraved line width: " + writer.Format(toolpath.LineWidth, numberFormat) + " mm");
        renderer.EmitComment("Pass overlap: " + writer.Format(toolpath.PassOverlapPercent, numberFormat) + " percent");
        // Because the tracker starts as null, this zero still emits a stop block, so the laser is
        // off before the first rapid.
        EmitLaserPower(renderer, 0, ref activePowerValue);
        writer.AddLine(string.Empty);

        // Each row writes its feed label first, then the divider, then the power marks in list
        // order.
        foreach (LaserCalibrationRow row in toolpath.Rows)
        {
            renderer.EmitComment($"Feed row F{row.FeedRateMmPerMinute}");

            EmitMark(writer, renderer, row.FeedLabel, toolpath.Passes, numberFormat, ref activePowerValue);
            EmitMark(writer, renderer, row.Divider, toolpath.Passes, numberFormat, ref activePowerValue);
            foreach (LaserCalibrationMark powerMark in row.PowerMarks)
            {
                EmitMark(
                    writer,
                    renderer,
                    powerMark,
                    toolpath.Passes,
                    numberFormat,
                    ref activePowerValue);
            }

            writer.AddLine(string.Empty);
        }

        // The laser is switched off before the rapid back to X0 Y0; if the last stroke already
        // left power at zero, this emits nothing.
        EmitLaserPower(renderer, 0, ref activePowerValue);
        writer.AddLine("G0 " + writer.X(0, numberFormat) + " " + writer.Y(0, numberFormat));
        writer.AddLine("M30");
        // Formatting runs once over the finished text after M30, so blank-line handling and line
        // numbering see the whole program.
        ApplyProfileOutputFormatting(result, profile);

        return result;
    }

    /// <summary>
    /// Builds a G-Code program from a known-value
    /// laser overlap calibration toolpath.
    /// </summary>
    /// <param name="toolpath">The calibration toolpath to emit.</param>
    /// <param name="apex">The project settings that control unit selection and output formatting.</param>
    /// <param name="profile">The selected postprocessor profile.</param>
    public static GCodeBuildResult BuildProgram(
        LaserOverlapCalibrationToolpath toolpath,
        ApexClass apex,
        PostProcessorProfile profile)
    {
        ArgumentNullException.ThrowIfNull(toolpath);
        ArgumentNullException.ThrowIfNull(apex);
        ArgumentNullException.ThrowIfNull(profile);

        if (toolpath.Samples.Count == 0)
            throw new ArgumentException("The overlap calibration toolpath does not contain any samples.", nameof(toolpath));

        PostProcessorTemplateRenderer.ValidateLaserControlBlocks(profile);

        GCodeBuildResult result = new GCodeBuildResult();
        GCodeWriter writer = new GCodeWriter(result);
        writer.SetUnits(apex.OutputUnits == Utils.ImportUnits.Millimeters);

        string numberFormat = BuildNumberFormat(profile);
        PostProcessorTemplateRenderer renderer = new PostProcessorTemplateRenderer(
            profile,
            apex,
            result,
            toolChangeZ: 0);
        int? activePowerValue = null;

        renderer.EmitProgramHeader();
        renderer.EmitComment("FendaTor laser overlap calibration program");
        renderer.EmitComment("Postprocessor: " + profile.Name);
        renderer.EmitComment($"Known laser power: {toolpath.PowerValue}");
        renderer.EmitComment($"Known feed: {toolpath.FeedRateMmPerMinute} mm/min");
        renderer.EmitComment("Laser beam diameter: " + writer.Format(toolpath.BeamDiameter, numberFormat) + " mm");
        renderer.EmitComment("Test line width: " + writer.Format(toolpath.LineWidth, numberFormat) + " mm");
        renderer.EmitComment("Feature spacing: " + writer.Format(toolpath.FeatureSpacing, numberFormat) + " mm");
        EmitLaserPower(renderer, 0, ref activePowerValue);
        writer.AddLine(string.Empty);

        // Every stroke of every sample uses the toolpath's single feed and power; only the
        // geometry differs between samples.
        foreach (LaserOverlapCalibrationSample sample in toolpath.Samples)
        {
            // "0.##" prints at most two decimals whatever the profile's setting, so 37.5 is
            // labelled 37.5 and 50 is labelled 50.
            renderer.EmitComment("Overlap sample " + writer.Format(sample.OverlapPercent, "0.##") + " percent");

            foreach (LaserCalibrationStroke stroke in sample.Strokes)
            {
                EmitStroke(
                    writer,
                    renderer,
                    stroke,
                    toolpath.FeedRateMmPerMinute,
                    toolpath.PowerValue,
                    numberFormat,
                    ref activePowerValue);
            }

            writer.AddLine(string.Empty);
        }

        EmitLaserPower(renderer, 0, ref activePowerValue);
        writer.AddLine("G0 " + writer.X(0, numberFormat) + " " + writer.Y(0, numberFormat));
        writer.AddLine("M30");
        ApplyProfileOutputFormatting(result, profile);

        return result;
    }

    /// <summary>
    /// Writes one comment for the mark, then repeats all of its strokes passCount times. With zero
    /// passes only the comment is written, and pass comments appear only for two or more passes.
    /// </summary>
    private static void EmitMark(
        GCodeWriter writer,
        PostProcessorTemplateRenderer renderer,
        LaserCalibrationMark mark,
        int passCount,
        string numberFormat,
        ref int? activePowerValue)
    {
        renderer.EmitComment(
            $"Mark {mark.Text}: F{mark.FeedRateMmPerMinute}, P{mark.PowerValue}");

        for (int pass = 0; pass < passCount; pass++)
        {
            if (passCount > 1)
                renderer.EmitComment($"Pass {pass + 1} of {passCount}");

            foreach (LaserCalibrationStroke stroke in mark.Strokes)
            {
                EmitStroke(
                    writer,
                    renderer,
                    stroke,
                    mark.FeedRateMmPerMinute,
                    mark.PowerValue,
                    numberFormat,
                    ref activePowerValue);
            }
        }
    }

    /// <summary>
    /// Cuts one polyline: laser off, rapid to the first point, laser on at the given power, a G1 to
    /// each later point, then laser off. Strokes with fewer than two points are skipped and leave
    /// the laser state untouched.
    /// </summary>
    private static void EmitStroke(
        GCodeWriter writer,
        PostProcessorTemplateRenderer renderer,
        LaserCalibrationStroke stroke,
        double feedRate,
        int powerValue,
        string numberFormat,
        ref int? activePowerValue)
    {
        if (stroke.Points.Count < 2)
            return;

        (double firstX, double firstY) = stroke.Points[0];
        EmitLaserPower(renderer, 0, ref activePowerValue);
        writer.AddLine("G0 " + writer.X(firstX, numberFormat) + " " + writer.Y(firstY, numberFormat));
        EmitLaserPower(renderer, powerValue, ref activePowerValue);

        bool firstCutMove = true;
        for (int pointIndex = 1; pointIndex < stroke.Points.Count; pointIndex++)
        {
            var (pointX, pointY) = stroke.Points[pointIndex];
            // The feed word appears only on the first G1 of each stroke and stays modal for the
            // rest. With feed 1500, the first move ends in F1500 and later moves carry no F.
            string feedWord = firstCutMove ? " " + writer.F(feedRate, numberFormat) : string.Empty;
            writer.AddLine(
                "G1 " + writer.X(pointX, numberFormat) + " " + writer.Y(pointY, numberFormat) + feedWord);
            firstCutMove = false;
        }

        EmitLaserPower(renderer, 0, ref activePowerValue);
    }

    /// <summary>
    /// Emits a block only when the requested power differs from the tracked value, then records the
    /// new value. Going from 200 to 300 emits a stop, then a start at 300. Going from null straight
    /// to 300 emits only the start, because the "is &gt; 0" test is false for null.
    /// </summary>
    private static void EmitLaserPower(
        PostProcessorTemplateRenderer renderer,
        int powerValue,
        ref int? activePowerValue)
    {
        if (powerValue < 0)
            throw new ArgumentOutOfRangeException(nameof(powerValue), "Laser power cannot be negative.");
        if (activePowerValue == powerValue)
            return;

        if (powerValue == 0)
            renderer.EmitLaserStop();
        else
        {
            if (activePowerValue is > 0)
                renderer.EmitLaserStop();
            renderer.EmitLaserStart(powerValue);
        }

        activePowerValue = powerValue;
    }

    /// <summary>
    /// Builds a .NET custom numeric format. Three places give "0.###" when trailing zeros are
    /// suppressed (1.5 prints as 1.5) and "0.000" otherwise (1.500). Zero places give "0", which
    /// rounds to whole numbers.
    /// </summary>
    private static string BuildNumberFormat(PostProcessorProfile profile)
    {
        if (profile.DecimalPlaces == 0)
            return "0";

        var optionalDigitCharacter = profile.SuppressTrailingZeros
            ? '#'
            : '0';
        return "0." + new string(optionalDigitCharacter, profile.DecimalPlaces);
    }

    private static void ApplyProfileOutputFormatting(
        GCodeBuildResult result,
        PostProcessorProfile profile)
    {
        // The second argument is the inverse of KeepBlankLines, so a profile that keeps blank
        // lines passes false there; the line-number and line-ending settings pass through
        // unchanged.
        result.GCodeText = PostProcessorOutputFormatter.Format(
            result.GCodeText,
            !profile.KeepBlankLines,
            profile.AddLineNumbers,
            profile.LineNumberStart,
            profile.LineNumberIncrement,
            profile.LineEnding);
    }

    private static string FormatTarget(LaserCalibrationTarget target)
    {
        // Two targets get readable labels; any other value falls back to its enum name.
        return target switch
        {
            LaserCalibrationTarget.SolderMaskRemoval => "Solder mask removal",
            LaserCalibrationTarget.Silkscreen => "Silkscreen",
            _ => target.ToString()
        };
    }
}
