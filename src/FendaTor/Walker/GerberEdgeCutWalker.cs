/*
 * Reads a board-outline Gerber file and turns its drawing commands into outline lines, arcs and
 * circles on a shared import result. The text is split into commands at '*', leading and trailing
 * percent signs are stripped, and each command goes through one dispatcher. That dispatcher
 * updates a mutable walker state holding the current point, modal D code, interpolation mode,
 * aperture table and region flag. Because that state is modal, commands must be handled in file
 * order: a draw starts from the point left by the previous command. Drawn geometry also widens the
 * result's bounds.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

using FendaTor.ErrorHandling;
using FendaTor.Geometry;
using FendaTor.Parser;
using FendaTor.Utils;

namespace FendaTor.Walker;

/// <summary>
/// Subset walker for board-outline Gerber files.
/// It extracts profile draws, arcs and full circles.
/// Aperture definitions are recorded but do not change the outline geometry.
/// </summary>
public static class GerberEdgeCutWalker
{
    /// <summary>
    /// The walker state is built from the whole text before the walk starts. The dispatcher skips
    /// FS and MO commands, so coordinate digits and unit scale come only from that state. Errors
    /// from reading the file propagate to the caller.
    /// </summary>
    public static void ParseInto(GerberImportResult result, string filePath, ImportDebugInfo info)
    {
        var text = File.ReadAllText(filePath);
        var state = GerberWalkerState.FromGerberText(text);
        foreach (var rawCommand in SplitGerberCommands(text))
        {
            var command = NormalizeCommand(rawCommand);
            if (string.IsNullOrWhiteSpace(command))
                continue;
            HandleCommand(result, state, command, info);
        }
    }

    /// <summary>
    /// Gerber ends each command with '*', and empty pieces are dropped. Whitespace-only or lone '%'
    /// pieces survive here and are thrown away after normalising; for example '%FSLAX46Y46*%' gives
    /// '%FSLAX46Y46' and '%'.
    /// </summary>
    private static string[] SplitGerberCommands(string text) =>
        text.Split('*', StringSplitOptions.RemoveEmptyEntries);

    /// <summary>
    /// Each pass trims whitespace and one leading and one trailing '%'. Passes repeat until nothing
    /// changes, so stacked marks such as '%%ADD10C,0.1' end as 'ADD10C,0.1'.
    /// </summary>
    private static string NormalizeCommand(string rawCommand)
    {
        var command = rawCommand.Trim();
        bool changed;
        do
        {
            changed = false;
            var before = command;
            command = command.Trim();
            if (command.StartsWith("%"))
                command = command[1..];
            command = command.Trim();
            if (command.EndsWith("%"))
                command = command[..^1];
            command = command.Trim();
            changed = !string.Equals(command, before, StringComparison.Ordinal);
        }
        while (changed);
        return command;
    }

    /// <summary>
    /// Dispatches one normalised command, and the order of tests matters. Skipped prefixes come
    /// first, then aperture definitions, region markers, interpolation prefixes that may carry
    /// coordinates, and aperture selection. Anything left is treated as coordinate data, and its D
    /// code turns it into a move, a draw or a flash.
    /// </summary>
    private static void HandleCommand(
        GerberImportResult result,
        GerberWalkerState state,
        string command,
        ImportDebugInfo info)
    {
        if (string.IsNullOrWhiteSpace(command))
            return;
        // Comment, format, mode, polarity and attribute commands and the end-of-file M02 carry no
        // outline geometry.
        if (command.StartsWith("G04", StringComparison.OrdinalIgnoreCase))
            return;
        if (command.StartsWith("FS", StringComparison.OrdinalIgnoreCase))
            return;
        if (command.StartsWith("MO", StringComparison.OrdinalIgnoreCase))
            return;
        if (command.StartsWith("LP", StringComparison.OrdinalIgnoreCase))
            return;
        if (command.StartsWith("TF", StringComparison.OrdinalIgnoreCase))
            return;
        if (command.StartsWith("TA", StringComparison.OrdinalIgnoreCase))
            return;
        if (command.StartsWith("TO", StringComparison.OrdinalIgnoreCase))
            return;
        if (command.StartsWith("M02", StringComparison.OrdinalIgnoreCase))
            return;
        if (command.StartsWith("ADD", StringComparison.OrdinalIgnoreCase))
        {
            TryParseAperture(command, state);
            return;
        }

        // Inside a G36/G37 pair, coordinates are still parsed but add nothing to the outline.
        if (command.Equals("G36", StringComparison.OrdinalIgnoreCase))
        {
            state.InRegion = true;
            return;
        }
        if (command.Equals("G37", StringComparison.OrdinalIgnoreCase))
        {
            state.InRegion = false;
            return;
        }
        // A G01/G02/G03 prefix sets the modal interpolation mode and is stripped, so
        // 'G01X100Y200D01' continues below as 'X100Y200D01'. A bare prefix only changes the mode.
        if (command.StartsWith("G01", StringComparison.OrdinalIgnoreCase))
        {
            state.InterpolationMode = GerberInterpolationMode.Linear;
            command = command.Length > 3 ? command[3..].Trim() : "";
            if (command.Length == 0)
                return;
        }
        else if (command.StartsWith("G02", StringComparison.OrdinalIgnoreCase))
        {
            state.InterpolationMode = GerberInterpolationMode.ClockwiseArc;
            command = command.Length > 3 ? command[3..].Trim() : "";
            if (command.Length == 0)
                return;
        }
        else if (command.StartsWith("G03", StringComparison.OrdinalIgnoreCase))
        {
            state.InterpolationMode = GerberInterpolationMode.CounterClockwiseArc;
            command = command.Length > 3 ? command[3..].Trim() : "";
            if (command.Length == 0)
                return;
        }
        else if (command.Equals("G75", StringComparison.OrdinalIgnoreCase) ||
                 command.Equals("G74", StringComparison.OrdinalIgnoreCase))
        {
            // Quadrant-mode commands are ignored; arc centres are taken as the start point plus
            // the signed I/J offsets.
            return;
        }

        // Matches a bare aperture select, with or without G54, such as 'D10' or 'G54D11'. Codes
        // below 10, such as a lone 'D01', are swallowed without changing the current aperture or
        // the modal D code.
        var selectApertureMatch = Regex.Match(command, @"^(?:G54)?D(?<code>\d+)$", RegexOptions.IgnoreCase);
        if (selectApertureMatch.Success)
        {
            var code = int.Parse(selectApertureMatch.Groups["code"].Value);
            if (code >= 10)
            {
                state.CurrentApertureCode = code;
            }
            return;
        }

        if (!TryParseCoordinateCommand(command, state, out var point, out var dCode, out var iOffset, out var jOffset))
            return;

        // Region contours are not part of the outline output, so their coordinates are discarded
        // here.
        if (state.InRegion)
        {
            return;
        }

        // D02 moves the current point without drawing.
        if (dCode == 2)
        {
            state.CurrentX = point.X;
            state.CurrentY = point.Y;
            return;
        }

        // D01 draws from the current point to the target, then moves there. The draw is a line in
        // G01 mode, and an arc or full circle in G02/G03 mode.
        if (dCode == 1)
        {
            if (state.InterpolationMode == GerberInterpolationMode.Linear)
                AddDrawAsEdgeLine(result, state, point);
            else
                AddDrawAsEdgeArcOrCircle(result, state, point, iOffset, jOffset);

            state.CurrentX = point.X;
            state.CurrentY = point.Y;
            return;
        }

        // D03 is a flash: it adds no outline geometry but still moves the current point.
        if (dCode == 3)
        {
            state.CurrentX = point.X;
            state.CurrentY = point.Y;
        }
    }

    /// <summary>
    /// Parses definitions such as 'ADD10C,0.1' or 'ADD11R,1.5X0.8' into the aperture table, keyed
    /// by code; a later definition with the same code replaces the earlier one. Only C, R or O
    /// followed by a comma matches. A single parameter makes height equal to width. Sizes are
    /// multiplied by UnitScale, and malformed numbers throw from ParseDouble.
    /// </summary>
    private static void TryParseAperture(string command, GerberWalkerState state)
    {
        var match = Regex.Match(command, @"^ADD(?<code>\d+)(?<shape>[CRO]),(?<params>.+)$", RegexOptions.IgnoreCase);
        if (!match.Success)
            return;
        var code = int.Parse(match.Groups["code"].Value);
        var shape = match.Groups["shape"].Value.ToUpperInvariant();
        var paramText = match.Groups["params"].Value;
        var split = paramText.Split('X', StringSplitOptions.None);
        var widthRaw = ParseDouble(split[0]);
        var heightRaw = split.Length > 1 ? ParseDouble(split[1]) : widthRaw;

        state.Apertures[code] = new GerberAperture
        {
            Code = code,
            Shape = shape,
            Width = widthRaw * state.UnitScale,
            Height = heightRaw * state.UnitScale,
        };
    }

    /// <summary>
    /// Returns the target point, effective D code and I/J offsets, or false when the command has
    /// neither X nor Y or the effective D code is 0. A missing axis keeps the current value, so
    /// 'X500D01' keeps the current Y. A missing D code falls back to the modal one.
    /// </summary>
    private static bool TryParseCoordinateCommand(
        string command,
        GerberWalkerState state,
        out GerberPoint point,
        out int dCode,
        out double iOffset,
        out double jOffset)
    {
        point = new GerberPoint(state.CurrentX, state.CurrentY);
        dCode = state.CurrentDCode;
        iOffset = 0.0;
        jOffset = 0.0;

        var xMatch = Regex.Match(command, @"X(-?\d+)", RegexOptions.IgnoreCase);
        var yMatch = Regex.Match(command, @"Y(-?\d+)", RegexOptions.IgnoreCase);
        var iMatch = Regex.Match(command, @"I(-?\d+)", RegexOptions.IgnoreCase);
        var jMatch = Regex.Match(command, @"J(-?\d+)", RegexOptions.IgnoreCase);
        // Accepts D1 to D3 and D01 to D03. The word boundary stops 'D10' or 'D123' from matching
        // as D1.
        var dCodeMatch = Regex.Match(command, @"D0?([123])\b", RegexOptions.IgnoreCase);

        if (!xMatch.Success && !yMatch.Success)
            return false;

        if (dCodeMatch.Success)
        {
            dCode = int.Parse(dCodeMatch.Groups[1].Value);
            state.CurrentDCode = dCode;
        }

        if (dCode == 0)
        {
            return false;
        }

        if (iMatch.Success)
            iOffset = DecodeCoordinate(iMatch.Groups[1].Value, state.XIntegerDigits, state.XDecimalDigits, state.UnitScale);
        if (jMatch.Success)
            jOffset = DecodeCoordinate(jMatch.Groups[1].Value, state.YIntegerDigits, state.YDecimalDigits, state.UnitScale);

        {
            var targetX = state.CurrentX;
            var targetY = state.CurrentY;
        if (xMatch.Success)
            targetX = DecodeCoordinate(xMatch.Groups[1].Value, state.XIntegerDigits, state.XDecimalDigits, state.UnitScale);
        if (yMatch.Success)
            targetY = DecodeCoordinate(yMatch.Groups[1].Value, state.YIntegerDigits, state.YDecimalDigits, state.UnitScale);
            point = new GerberPoint(targetX, targetY);
        }

        return true;
    }

    /// <summary>
    /// Reads the digits as an implied-decimal number: pad on the left to integer plus decimal
    /// digits, then insert the point after integerDigits. With 2 and 4 digits, '-12345' becomes
    /// '012345', then '01.2345', then -1.2345 times unitScale. Longer input is not cut, so
    /// '1234567' gives 12.34567.
    /// </summary>
    private static double DecodeCoordinate(string raw, int integerDigits, int decimalDigits, double unitScale)
    {
        var negative = raw.StartsWith("-");
        var digits = negative ? raw[1..] : raw;
        var targetLength = integerDigits + decimalDigits;
        var padded = digits.PadLeft(targetLength, '0');
        var intPart = padded[..integerDigits];
        var decPart = padded[integerDigits..];
        var numeric = ParseDouble($"{intPart}.{decPart}");
        if (negative)
            numeric = -numeric;
        return numeric * unitScale;
    }

    /// <summary>
    /// Adds a straight outline segment from the current point and widens the bounds by both ends;
    /// the caller moves the current point afterwards.
    /// </summary>
    private static void AddDrawAsEdgeLine(GerberImportResult result, GerberWalkerState state, GerberPoint target)
    {
        var line = new EdgeLine(state.CurrentX, state.CurrentY, target.X, target.Y);
        result.EdgeLines.Add(line);
        result.UpdateBounds(state.CurrentX, state.CurrentY);
        result.UpdateBounds(target.X, target.Y);
    }

    /// <summary>
    /// The centre is the start point plus the signed I/J offsets, and arcs with zero radius are
    /// dropped. A draw that returns to its start, within 1e-7 on each axis, becomes a full circle.
    /// Any other draw is stored as an arc through three points.
    /// </summary>
    private static void AddDrawAsEdgeArcOrCircle(
        GerberImportResult result,
        GerberWalkerState state,
        GerberPoint target,
        double iOffset,
        double jOffset)
    {
        var startX = state.CurrentX;
        var startY = state.CurrentY;
        var endX = target.X;
        var endY = target.Y;
        var centerX = startX + iOffset;
        var centerY = startY + jOffset;

        var radius = Math.Sqrt((startX - centerX) * (startX - centerX) + (startY - centerY) * (startY - centerY));
        if (radius <= 1e-9)
            return;

        if (Math.Abs(startX - endX) < 1e-7 && Math.Abs(startY - endY) < 1e-7)
        {
            var circle = new EdgeCircle(centerX, centerY, radius);
            result.EdgeCircles.Add(circle);
            // A circle's bounds are its enclosing square.
            result.UpdateBounds(centerX - radius, centerY - radius);
            result.UpdateBounds(centerX + radius, centerY + radius);
            return;
        }

        // The midpoint lies on the side the mode selects, so a clockwise and a counter-clockwise
        // arc with the same ends give different EdgeArc objects.
        var clockwise = state.InterpolationMode == GerberInterpolationMode.ClockwiseArc;
        var mid = GeometryMath.ComputeArcMidPointFromCenter(startX, startY, endX, endY, centerX, centerY, clockwise);
        var arc = new EdgeArc(startX, startY, mid.Item1, mid.Item2, endX, endY);
        result.EdgeArcs.Add(arc);
        // Bounds use the end points and each axis extreme the arc passes through.
        result.UpdateBounds(startX, startY);
        result.UpdateBounds(endX, endY);
        foreach (var (px, py) in GeometryMath.ArcAxisExtremes(arc.CX, arc.CY, arc.Radius, arc.StartAngleDeg, arc.SweepAngleDeg))
            result.UpdateBounds(px, py);
    }

    /// <summary>
    /// Invariant culture keeps '.' as the decimal separator under any system locale; text that is
    /// not a number throws.
    /// </summary>
    private static double ParseDouble(string value) =>
        double.Parse(value, CultureInfo.InvariantCulture);
}
