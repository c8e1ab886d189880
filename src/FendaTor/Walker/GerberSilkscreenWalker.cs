/*
 * Reads one silkscreen Gerber layer and adds its strokes, flashes and filled regions to the chosen
 * side of a shared import result. Commands are split at '*', stripped of '%' and dispatched in
 * file order against a mutable walker state holding the current point, modal D code, interpolation
 * mode and aperture table. Strokes take their width from a circular aperture. Flashes become
 * filled circles, rectangles or ellipse polygons sized by the selected aperture. G36/G37 regions
 * collect contours, with arcs flattened to points, and become polygons when the region closes.
 * Finally, the number of primitives added to that side is noted on the debug info.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

using FendaTor.ErrorHandling;
using FendaTor.Geometry.Silkscreen;
using FendaTor.Parser;
using FendaTor.Utils;

namespace FendaTor.Walker;

/// <summary>
/// Deterministic import-only Gerber subset walker for one silkscreen layer.
/// Commands outside of this subset are ignored without user prompts.
/// </summary>
public static class GerberSilkscreenWalker
{
    /// <summary>
    /// Checks the arguments and resolves the full path before reading, so a blank path raises
    /// ArgumentException and a missing file raises FileNotFoundException. The before and after
    /// counts cover only the chosen side, so primitives already there, for example from an earlier
    /// call, are not reported again.
    /// </summary>
    public static void ParseInto(GerberImportResult result, string filePath, SilkscreenSide side, ImportDebugInfo info)
    {
        ArgumentNullException.ThrowIfNull(result);
        ArgumentNullException.ThrowIfNull(info);
        if (string.IsNullOrWhiteSpace(filePath))
            throw new ArgumentException("A silkscreen Gerber file is required.", nameof(filePath));

        var fullPath = Path.GetFullPath(filePath);
        if (!File.Exists(fullPath))
            throw new FileNotFoundException("The silkscreen Gerber file was not found.", fullPath);

        var text = File.ReadAllText(fullPath);
        var state = GerberWalkerState.FromGerberText(text);
        // The contour list and active contour live for the whole walk and are passed by reference,
        // because one region's contours span many commands up to G37.
        var regionContours = new List<List<(double X, double Y)>>();
        List<(double X, double Y)>? activeRegionContour = null;
        var beforeCount = GetPrimitiveCount(result.Silkscreen, side);

        foreach (var rawCommand in SplitGerberCommands(text))
        {
            var command = NormalizeCommand(rawCommand);
            if (string.IsNullOrWhiteSpace(command))
                continue;
            HandleCommand(result, state, command, side, regionContours, ref activeRegionContour);
        }

        var importedCount = GetPrimitiveCount(result.Silkscreen, side) - beforeCount;
        info.Note(
            $"Gerber silkscreen {side}: imported {importedCount} primitive(s) from {Path.GetFileName(fullPath)}.");
    }

    /// <summary>
    /// Aperture definitions and bare D selects are tried first, then a G01/G02/G03 prefix is
    /// consumed. Region markers are handled next and ignorable commands skipped. Only then is the
    /// text parsed as coordinates.
    /// </summary>
    private static void HandleCommand(
        GerberImportResult result,
        GerberWalkerState state,
        string command,
        SilkscreenSide side,
        List<List<(double X, double Y)>> regionContours,
        ref List<(double X, double Y)>? activeRegionContour)
    {
        if (command.StartsWith("ADD", StringComparison.OrdinalIgnoreCase))
        {
            TryParseAperture(command, state);
            return;
        }

        // A bare 'D<n>' either selects an aperture (10 and up) or sets the modal D code (1 to 3).
        // So a lone 'D02' changes how later commands such as 'X100Y200' are handled.
        var selectApertureMatch = Regex.Match(command, @"^D(\d+)$", RegexOptions.IgnoreCase);
        if (selectApertureMatch.Success)
        {
            var code = int.Parse(selectApertureMatch.Groups[1].Value, CultureInfo.InvariantCulture);
            if (code >= 10)
                state.CurrentApertureCode = code;
            else if (code is >= 1 and <= 3)
                state.CurrentDCode = code;

            return;
        }

        // Only a bare mode command stops here: 'G02X500Y0I250J0D01' sets clockwise mode and
        // continues as 'X500Y0I250J0D01'.
        if (TryConsumeInterpolationMode(ref command, state) && string.IsNullOrWhiteSpace(command))
            return;

        // Opening a region discards any leftover contours and resets the active contour.
        if (command.Equals("G36", StringComparison.OrdinalIgnoreCase))
        {
            state.InRegion = true;
            regionContours.Clear();
            activeRegionContour = null;
            return;
        }

        // Closing a region turns the collected contours into polygons before clearing them.
        if (command.Equals("G37", StringComparison.OrdinalIgnoreCase))
        {
            AddFilledRegions(result, side, regionContours);
            state.InRegion = false;
            regionContours.Clear();
            activeRegionContour = null;
            return;
        }

        if (IsIgnoredCommand(command))
            return;
        if (!TryParseCoordinateCommand(command, state, out var point, out var dCode, out var iOffset, out var jOffset))
            return;

        // Inside a region, coordinates build contours instead of strokes, and the contour builder
        // moves the current point itself.
        if (state.InRegion)
        {
            HandleRegionCoordinate(state, point, dCode, iOffset, jOffset, regionContours, ref activeRegionContour);
            return;
        }

        // D01 strokes with the selected aperture, D03 flashes it, and D02 only moves. In every
        // case the current point then becomes the target.
        switch (dCode)
        {
            case 1:
                if (state.InterpolationMode == GerberInterpolationMode.Linear)
                    AddLine(result, state, point, side);
                else
                    AddArc(result, state, point, iOffset, jOffset, side);
                break;
            case 3:
                AddFlash(result, state, point, side);
                break;
        }

        state.CurrentX = point.X;
        state.CurrentY = point.Y;
    }

    /// <summary>
    /// When the command starts with G01, G02 or G03, returns true and strips those three
    /// characters; the remainder is not trimmed.
    /// </summary>
    private static bool TryConsumeInterpolationMode(ref string command, GerberWalkerState state)
    {
        GerberInterpolationMode? mode = null;
        if (command.StartsWith("G01", StringComparison.OrdinalIgnoreCase))
            mode = GerberInterpolationMode.Linear;
        else if (command.StartsWith("G02", StringComparison.OrdinalIgnoreCase))
            mode = GerberInterpolationMode.ClockwiseArc;
        else if (command.StartsWith("G03", StringComparison.OrdinalIgnoreCase))
            mode = GerberInterpolationMode.CounterClockwiseArc;

        if (!mode.HasValue)
            return false;

        state.InterpolationMode = mode.Value;
        command = command.Length > 3 ? command[3..] : string.Empty;
        return true;
    }

    /// <summary>
    /// Comment, quadrant-mode, format, unit, polarity and attribute commands and end of file add no
    /// artwork.
    /// </summary>
    private static bool IsIgnoredCommand(string command) =>
        command.StartsWith("G04", StringComparison.OrdinalIgnoreCase)
        || command.StartsWith("G74", StringComparison.OrdinalIgnoreCase)
        || command.StartsWith("G75", StringComparison.OrdinalIgnoreCase)
        || command.StartsWith("FS", StringComparison.OrdinalIgnoreCase)
        || command.StartsWith("MO", StringComparison.OrdinalIgnoreCase)
        || command.StartsWith("LP", StringComparison.OrdinalIgnoreCase)
        || command.StartsWith("TF", StringComparison.OrdinalIgnoreCase)
        || command.StartsWith("TA", StringComparison.OrdinalIgnoreCase)
        || command.StartsWith("TD", StringComparison.OrdinalIgnoreCase)
        || command.StartsWith("M02", StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Builds region outlines point by point; D02 starts a new contour at the target. D01 appends
    /// to the active contour, and arcs are replaced by their flattened points so the contour stays
    /// a plain polygon. D03 and other codes are ignored.
    /// </summary>
    private static void HandleRegionCoordinate(
        GerberWalkerState state,
        GerberPoint point,
        int dCode,
        double iOffset,
        double jOffset,
        List<List<(double X, double Y)>> contours,
        ref List<(double X, double Y)>? activeContour)
    {
        if (dCode == 2)
        {
            activeContour = new List<(double X, double Y)> { (point.X, point.Y) };
            contours.Add(activeContour);
            state.CurrentX = point.X;
            state.CurrentY = point.Y;
            return;
        }

        if (dCode != 1)
            return;

        // Reuses the open contour and creates one only when none exists. For example,
        // 'G36*X0Y0D01*' starts the contour at the point held before the region.
        activeContour ??= StartRegionContour(contours, state.CurrentX, state.CurrentY);

        if (state.InterpolationMode == GerberInterpolationMode.Linear)
        {
            // Repeats within 1e-9 are dropped, so consecutive equal vertices never enter the
            // polygon.
            AddDistinct(activeContour, (point.X, point.Y));
        }
        else
        {
            // The centre is the start point plus the signed I/J offsets, as for stroked arcs.
            var centerX = state.CurrentX + iOffset;
            var centerY = state.CurrentY + jOffset;
            foreach (var flattenedPoint in FlattenArc(
                         state.CurrentX,
                         state.CurrentY,
                         point.X,
                         point.Y,
                         centerX,
                         centerY,
                         state.InterpolationMode == GerberInterpolationMode.ClockwiseArc))
            {
                var x = flattenedPoint.X;
                var y = flattenedPoint.Y;
                AddDistinct(activeContour, (x, y));
            }
        }

        state.CurrentX = point.X;
        state.CurrentY = point.Y;
    }

    private static List<(double X, double Y)> StartRegionContour(List<List<(double X, double Y)>> contours, double x, double y)
    {
        var contour = new List<(double X, double Y)> { (x, y) };
        contours.Add(contour);
        return contour;
    }

    /// <summary>
    /// Each contour loses a repeated closing vertex and is skipped if fewer than three vertices
    /// remain, since it then encloses no area. Polygons get 0.0 and true, the same trailing
    /// arguments flashes pass.
    /// </summary>
    private static void AddFilledRegions(GerberImportResult result, SilkscreenSide side, IEnumerable<List<(double X, double Y)>> contours)
    {
        foreach (var contour in contours)
        {
            RemoveDuplicateClosingPoint(contour);
            if (contour.Count < 3)
                continue;

            result.Silkscreen.Add(side, new SilkscreenPolygon(contour, 0.0, true));
        }
    }

    /// <summary>
    /// Adds a stroked segment from the current point. Nothing is added when the current aperture is
    /// missing or not circular, when its width is not a positive number, or when the segment is
    /// shorter than 1e-12.
    /// </summary>
    private static void AddLine(
        GerberImportResult result,
        GerberWalkerState state,
        GerberPoint target,
        SilkscreenSide side)
    {
        if (!TryGetStrokeWidth(state, out var strokeWidth) ||
            Distance(state.CurrentX, state.CurrentY, target.X, target.Y) <= 1e-12)
        {
            return;
        }

        result.Silkscreen.Add(side, new SilkscreenLine(
            state.CurrentX,
            state.CurrentY,
            target.X,
            target.Y,
            strokeWidth));
    }

    /// <summary>
    /// The centre is the start point plus I/J, and a radius of 1e-9 or less is dropped. An end
    /// point within 1e-9 of the start gives a full circle, passing the stroke width and false
    /// rather than the 0.0 and true that flashes pass. Any other draw becomes an arc stored by
    /// start, a midpoint on the chosen side, and end.
    /// </summary>
    private static void AddArc(
        GerberImportResult result,
        GerberWalkerState state,
        GerberPoint target,
        double iOffset,
        double jOffset,
        SilkscreenSide side)
    {
        if (!TryGetStrokeWidth(state, out var strokeWidth))
            return;

        var centerX = state.CurrentX + iOffset;
        var centerY = state.CurrentY + jOffset;
        var radius = Distance(state.CurrentX, state.CurrentY, centerX, centerY);
        if (radius <= 1e-9)
            return;

        if (Distance(state.CurrentX, state.CurrentY, target.X, target.Y) <= 1e-9)
        {
            result.Silkscreen.Add(side, new SilkscreenCircle(centerX, centerY, radius, strokeWidth, false));
            return;
        }

        var clockwise = state.InterpolationMode == GerberInterpolationMode.ClockwiseArc;
        var midpoint = GeometryMath.ComputeArcMidPointFromCenter(
            state.CurrentX,
            state.CurrentY,
            target.X,
            target.Y,
            centerX,
            centerY,
            clockwise);

        result.Silkscreen.Add(side, new SilkscreenArc(
            state.CurrentX,
            state.CurrentY,
            midpoint.Item1,
            midpoint.Item2,
            target.X,
            target.Y,
            strokeWidth));
    }

    /// <summary>
    /// Flashes the selected aperture at the point. C gives a circle of radius Width/2, R an
    /// axis-aligned Width by Height rectangle, and O a 72-point ellipse filling the same box.
    /// Unknown aperture codes and other shapes add nothing. For example, a C aperture of width 0.2
    /// flashed at (1, 1) gives a circle of radius 0.1 there.
    /// </summary>
    private static void AddFlash(
        GerberImportResult result,
        GerberWalkerState state,
        GerberPoint point,
        SilkscreenSide side)
    {
        if (!state.Apertures.TryGetValue(state.CurrentApertureCode, out var aperture))
            return;

        switch (aperture.Shape.ToUpperInvariant())
        {
            case "C":
                result.Silkscreen.Add(side, new SilkscreenCircle(point.X, point.Y, aperture.Width / 2.0, 0.0, true));
                break;
            case "R":
                result.Silkscreen.Add(
                    side,
                    new SilkscreenRectangle(BuildRectangleCorners(
                        point.X,
                        point.Y,
                        aperture.Width,
                        aperture.Height), 0.0, true));
                break;
            case "O":
                result.Silkscreen.Add(
                    side,
                    new SilkscreenPolygon(BuildOvalPoints(point.X, point.Y, aperture.Width, aperture.Height), 0.0, true));
                break;
        }
    }

    /// <summary>
    /// Only circular apertures can stroke, and their width is the diameter. Returns false for a
    /// missing or non-circular aperture and for NaN, infinite or non-positive widths.
    /// </summary>
    private static bool TryGetStrokeWidth(GerberWalkerState state, out double width)
    {
        width = 0.0;
        if (!state.Apertures.TryGetValue(state.CurrentApertureCode, out var aperture) ||
            !aperture.Shape.Equals("C", StringComparison.OrdinalIgnoreCase))
        {
            return false;
        }

        width = aperture.Width;
        return double.IsFinite(width) && width > 0.0;
    }

    /// <summary>
    /// Parses 'ADD&lt;code&gt;&lt;C|R|O&gt;,&lt;width&gt;[X&lt;height&gt;]' into the aperture
    /// table, scaled by UnitScale; a single parameter makes height equal to width. For example,
    /// 'ADD11R,1.5X0.8' gives 1.5 by 0.8. A malformed number skips the definition instead of
    /// throwing and leaves any earlier aperture with that code in place.
    /// </summary>
    private static void TryParseAperture(string command, GerberWalkerState state)
    {
        var match = Regex.Match(
            command,
            @"^ADD(?<code>\d+)(?<shape>[CRO]),(?<params>.+)$",
            RegexOptions.IgnoreCase);
        if (!match.Success)
            return;

        var code = int.Parse(match.Groups["code"].Value, CultureInfo.InvariantCulture);
        var shape = match.Groups["shape"].Value.ToUpperInvariant();
        var split = match.Groups["params"].Value.Split('X', StringSplitOptions.None);
        if (split.Length == 0 || !TryParseDouble(split[0], out var widthRaw))
            return;

        var heightRaw = widthRaw;
        if (split.Length > 1 && !TryParseDouble(split[1], out heightRaw))
            return;

        state.Apertures[code] = new GerberAperture
        {
            Code = code,
            Shape = shape,
            Width = widthRaw * state.UnitScale,
            Height = heightRaw * state.UnitScale,
        };
    }

    /// <summary>
    /// A missing X or Y keeps the current value, and a missing D code uses the modal one. Returns
    /// false without X and Y, or when the effective D code is outside 1 to 3. Only an explicit D
    /// code updates the modal D code.
    /// </summary>
    private static bool TryParseCoordinateCommand(
        string command,
        GerberWalkerState state,
        out GerberPoint point,
        out int dCode,
        out double iOffset,
        out double jOffset)
    {
        var xMatch = Regex.Match(command, @"X(-?\d+)", RegexOptions.IgnoreCase);
        var yMatch = Regex.Match(command, @"Y(-?\d+)", RegexOptions.IgnoreCase);
        // The pattern is anchored at the end, so 'D01' in 'X1Y2D01' matches while a trailing 'D10'
        // does not.
        var dCodeMatch = Regex.Match(command, @"D0?([123])$", RegexOptions.IgnoreCase);
        var iMatch = Regex.Match(command, @"I(-?\d+)", RegexOptions.IgnoreCase);
        var jMatch = Regex.Match(command, @"J(-?\d+)", RegexOptions.IgnoreCase);

        point = new GerberPoint(state.CurrentX, state.CurrentY);
        dCode = dCodeMatch.Success ? int.Parse(dCodeMatch.Groups[1].Value, CultureInfo.InvariantCulture) : state.CurrentDCode;
        iOffset = iMatch.Success
            ? DecodeCoordinate(iMatch.Groups[1].Value, state.XIntegerDigits, state.XDecimalDigits, state.UnitScale)
            : 0.0;
        jOffset = jMatch.Success
            ? DecodeCoordinate(jMatch.Groups[1].Value, state.YIntegerDigits, state.YDecimalDigits, state.UnitScale)
            : 0.0;

        if (!xMatch.Success && !yMatch.Success)
            return false;
        if (dCode is < 1 or > 3)
            return false;
        if (dCodeMatch.Success)
            state.CurrentDCode = dCode;

        var targetX = xMatch.Success
            ? DecodeCoordinate(xMatch.Groups[1].Value, state.XIntegerDigits, state.XDecimalDigits, state.UnitScale)
            : state.CurrentX;
        var targetY = yMatch.Success
            ? DecodeCoordinate(yMatch.Groups[1].Value, state.YIntegerDigits, state.YDecimalDigits, state.UnitScale)
            : state.CurrentY;
        point = new GerberPoint(targetX, targetY);
        return true;
    }

    /// <summary>
    /// Implied-decimal decoding: pad on the left to integer plus decimal digits and insert the
    /// point. With 3 and 3 digits, '250' becomes '000250', then '000.250', which is 0.25 before
    /// scaling.
    /// </summary>
    private static double DecodeCoordinate(string raw, int integerDigits, int decimalDigits, double unitScale)
    {
        var negative = raw.StartsWith('-');
        var digits = negative ? raw[1..] : raw;
        digits = digits.PadLeft(integerDigits + decimalDigits, '0');
        var numeric = double.Parse(
            $"{digits[..integerDigits]}.{digits[integerDigits..]}",
            CultureInfo.InvariantCulture);
        return (negative ? -numeric : numeric) * unitScale;
    }

    /// <summary>
    /// Approximates an arc by points after the start, at most 5 degrees apart, so contour edges
    /// follow the curve. For a zero radius it returns only the end point.
    /// </summary>
    private static IReadOnlyList<(double X, double Y)> FlattenArc(
        double startX,
        double startY,
        double endX,
        double endY,
        double centerX,
        double centerY,
        bool clockwise)
    {
        var radius = Distance(startX, startY, centerX, centerY);
        if (radius <= 1e-9)
            return new[] { (endX, endY) };

        var startAngle = Math.Atan2(startY - centerY, startX - centerX);
        var endAngle = Math.Atan2(endY - centerY, endX - centerX);
        // Clockwise sweeps are negative. A sweep near zero means start and end coincide, and it is
        // taken as a full turn in the given direction.
        var sweep = clockwise
            ? -GeometryMath.NormalizeRad(startAngle - endAngle)
            : GeometryMath.NormalizeRad(endAngle - startAngle);
        if (Math.Abs(sweep) <= 1e-12)
            sweep = clockwise ? -2.0 * Math.PI : 2.0 * Math.PI;

        // π/36 is 5 degrees, with at least 2 steps: a quarter turn gives ceil(90/5) = 18 steps,
        // and a 3-degree arc gives 2.
        var steps = Math.Max(2, (int)Math.Ceiling(Math.Abs(sweep) / (Math.PI / 36.0)));
        var points = new List<(double X, double Y)>(steps);
        // Starts at step 1 because the start point is already the contour's last vertex.
        for (var step = 1; step <= steps; step++)
        {
            var angle = startAngle + sweep * step / steps;
            points.Add((centerX + Math.Cos(angle) * radius, centerY + Math.Sin(angle) * radius));
        }

        // Snaps the last point to the exact end so trigonometric rounding cannot leave a gap
        // before the next segment.
        points[^1] = (endX, endY);
        return points;
    }

    /// <summary>
    /// Returns the corners of an axis-aligned rectangle centred on the point. They run lower-left,
    /// lower-right, upper-right, upper-left when Y grows upward.
    /// </summary>
    private static IReadOnlyList<(double X, double Y)> BuildRectangleCorners(
        double centerX,
        double centerY,
        double width,
        double height)
    {
        var hw = width / 2.0;
        var hh = height / 2.0;
        return new[]
        {
            (centerX - hw, centerY - hh),
            (centerX + hw, centerY - hh),
            (centerX + hw, centerY + hh),
            (centerX - hw, centerY + hh),
        };
    }

    /// <summary>
    /// Samples an ellipse with semi-axes width/2 and height/2 at 72 angles 5 degrees apart, without
    /// repeating the first point.
    /// </summary>
    private static IReadOnlyList<(double X, double Y)> BuildOvalPoints(
        double centerX,
        double centerY,
        double width,
        double height)
    {
        const int SegmentCount = 72;
        var points = new List<(double X, double Y)>(SegmentCount);
        for (var index = 0; index < SegmentCount; index++)
        {
            var angle = 2.0 * Math.PI * index / SegmentCount;
            points.Add((centerX + Math.Cos(angle) * width / 2.0, centerY + Math.Sin(angle) * height / 2.0));
        }

        return points;
    }

    /// <summary>
    /// Splits at each '*'; empty pieces are dropped, and whitespace or '%' remnants are removed
    /// later by normalising.
    /// </summary>
    private static string[] SplitGerberCommands(string text) =>
        text.Split('*', StringSplitOptions.RemoveEmptyEntries);

    /// <summary>
    /// Strips surrounding whitespace and all leading and trailing '%' until nothing changes, so
    /// '%ADD10C,0.15' becomes 'ADD10C,0.15'.
    /// </summary>
    private static string NormalizeCommand(string rawCommand)
    {
        var command = rawCommand.Trim();
        string before;
        do
        {
            before = command;
            command = command.Trim().TrimStart('%').TrimEnd('%').Trim();
        }
        while (!string.Equals(before, command, StringComparison.Ordinal));

        return command;
    }

    private static bool TryParseDouble(string value, out double parsed) =>
        double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out parsed);

    /// <summary>
    /// Appends the point unless it lies within 1e-9 of the last one.
    /// </summary>
    private static void AddDistinct(List<(double X, double Y)> points, (double X, double Y) point)
    {
        if (points.Count == 0 || Distance(points[^1].X, points[^1].Y, point.X, point.Y) > 1e-9)
            points.Add(point);
    }

    /// <summary>
    /// A contour that returns to its start would repeat the first vertex, so the last one is
    /// dropped and the polygon closes implicitly.
    /// </summary>
    private static void RemoveDuplicateClosingPoint(List<(double X, double Y)> points)
    {
        if (points.Count > 1 && Distance(points[0].X, points[0].Y, points[^1].X, points[^1].Y) <= 1e-9)
            points.RemoveAt(points.Count - 1);
    }

    private static double Distance(double x1, double y1, double x2, double y2)
    {
        var dx = x2 - x1;
        var dy = y2 - y1;
        return Math.Sqrt(dx * dx + dy * dy);
    }

    /// <summary>
    /// Counts only the given side, matching where ParseInto adds primitives.
    /// </summary>
    private static int GetPrimitiveCount(SilkscreenArtwork artwork, SilkscreenSide side) =>
        side == SilkscreenSide.Front ? artwork.Front.Count : artwork.Back.Count;
}
