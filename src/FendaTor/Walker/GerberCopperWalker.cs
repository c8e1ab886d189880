/*
 * Reads a copper-layer Gerber file and turns its draws, arcs, flashes and regions into segments,
 * arc segments, pads and zones on the import result, widening the result's bounds as it goes. The
 * text is split at '*', each piece is stripped of '%' and whitespace, and the pieces are passed in
 * order to HandleCommand. A GerberWalkerState built from the whole text holds the coordinate
 * format and units. It is then updated modally as commands arrive: defined apertures, the selected
 * aperture, interpolation mode, current position and any open region. Each geometry helper reads
 * the current position as its start point, so the caller updates that position only after the
 * helper returns.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Text.RegularExpressions;
using FendaTor.Cam.Manufacturing;
using FendaTor.ErrorHandling;
using FendaTor.Geometry;
using FendaTor.Parser;
using FendaTor.Regions;
using FendaTor.Utils;

namespace FendaTor.Walker;

public static class GerberCopperWalker
{
    /// <summary>
    /// layer sets the layer name given to every item produced. The state is built from the full
    /// text before the walk, and the digit counts and unit scale used for every coordinate come
    /// from it.
    /// </summary>
    public static void ParseInto(
        GerberImportResult result,
        string filePath,
        BoardLayer layer,
        ImportDebugInfo info)
    {
        string gerberText = File.ReadAllText(filePath);

        GerberWalkerState state = GerberWalkerState.FromGerberText(gerberText);

        string[] commands = SplitGerberCommands(gerberText);

        foreach (string rawCommand in commands)
        {
            string command = NormalizeCommand(rawCommand);
            if (string.IsNullOrWhiteSpace(command))
                continue;

            HandleCommand(result, state, command, layer, info);
        }
    }

    private static void HandleCommand(
        GerberImportResult result,
        GerberWalkerState state,
        string command,
        BoardLayer layer,
        ImportDebugInfo info)
    {
        // Aperture definitions arrive as 'ADD...' once NormalizeCommand has removed the
        // surrounding '%'.
        if (command.StartsWith("ADD", StringComparison.OrdinalIgnoreCase))
        {
            TryParseAperture(command, state);
            return;
        }

        // A command made only of D and digits, such as 'D10', selects the aperture used by later
        // draws and flashes.
        Match selectAperture = Regex.Match(command, @"^D(\d+)$");
        if (selectAperture.Success)
        {
            state.CurrentApertureCode = int.Parse(selectAperture.Groups[1].Value);
            return;
        }

        // G01, G02 and G03 set a mode that stays until changed. The code is cut off, so the rest
        // of a command such as 'G01X100Y200D01' is still handled as a coordinate command below.
        if (command.StartsWith("G01", StringComparison.OrdinalIgnoreCase))
        {
            state.InterpolationMode = GerberInterpolationMode.Linear;
            command = command.Length > 3 ? command[3..] : "";
            if (string.IsNullOrWhiteSpace(command))
                return;
        }

        if (command.StartsWith("G02", StringComparison.OrdinalIgnoreCase))
        {
            state.InterpolationMode = GerberInterpolationMode.ClockwiseArc;
            command = command.Length > 3 ? command[3..] : "";
            if (string.IsNullOrWhiteSpace(command))
                return;
        }

        if (command.StartsWith("G03", StringComparison.OrdinalIgnoreCase))
        {
            state.InterpolationMode = GerberInterpolationMode.CounterClockwiseArc;
            command = command.Length > 3 ? command[3..] : "";
            if (string.IsNullOrWhiteSpace(command))
                return;
        }

        if (command.StartsWith("G04", StringComparison.OrdinalIgnoreCase))
            return;

        if (command.StartsWith("%FS", StringComparison.OrdinalIgnoreCase))
            return;

        if (command.StartsWith("%MO", StringComparison.OrdinalIgnoreCase))
            return;

        if (command.StartsWith("M02", StringComparison.OrdinalIgnoreCase))
            return;

        // G36 opens a region, and its points are collected instead of drawn until G37 closes it.
        if (command.Equals("G36", StringComparison.OrdinalIgnoreCase))
        {
            state.InRegion = true;
            state.RegionPoints.Clear();
            return;
        }

        // The zone is built before the points are cleared; AddRegionAsZone copies them.
        if (command.Equals("G37", StringComparison.OrdinalIgnoreCase))
        {
            AddRegionAsZone(result, state, layer);
            state.InRegion = false;
            state.RegionPoints.Clear();
            return;
        }

        if (TryParseCoordinateCommand(command, state, out GerberPoint point, out int dCode,
            out double iOffset, out double jOffset))
        {
            // Inside a region both D01 and D02 add the target as a vertex, and arcs contribute
            // only their end point. D03 and other codes are ignored there.
            if (state.InRegion)
            {
                if (dCode == 1 || dCode == 2)
                {
                    state.RegionPoints.Add(new Vector2((float)point.X, (float)point.Y));
                    result.UpdateBounds(point.X, point.Y);
                    state.CurrentX = point.X;
                    state.CurrentY = point.Y;
                }
                return;
            }

            // D02 moves without drawing, D01 draws from the current position to the target, and
            // D03 flashes the aperture at the target.
            if (dCode == 2)
            {
                state.CurrentX = point.X;
                state.CurrentY = point.Y;
                return;
            }

            if (dCode == 1)
            {
                if (state.InterpolationMode == GerberInterpolationMode.Linear)
                {
                    AddDrawAsSegment(result, state, point, layer);
                }
                else
                {
                    AddDrawAsArcSegment(result, state, point, iOffset, jOffset, layer);
                }
                // Updated after the helper because the helper uses the old position as the start
                // of the draw.
                state.CurrentX = point.X;
                state.CurrentY = point.Y;
                return;
            }

            if (dCode == 3)
            {
                AddFlashAsPad(result, state, point, layer);
                state.CurrentX = point.X;
                state.CurrentY = point.Y;
                return;
            }
        }
    }

    /// <summary>
    /// Stores aperture definitions by code in state.Apertures, and a repeated code replaces the
    /// earlier one.
    /// </summary>
    private static void TryParseAperture(string command, GerberWalkerState state)
    {
        // RoundRect parameters are the corner radius followed by four corner points. The size is
        // the bounding box of the corner points plus the radius on every side, so with a unit
        // scale of 1, radius 0.25 and corners at x ±0.5 and y ±0.3 give 1.5 by 1.1. Fewer than
        // nine parameters store nothing, and the return keeps such a command from reaching the
        // standard match.
        Match roundRectMatch = Regex.Match(
            command,
            @"^ADD(?<code>\d+)RoundRect,(?<params>.+)$",
            RegexOptions.IgnoreCase);

        if (roundRectMatch.Success)
        {
            int code = int.Parse(roundRectMatch.Groups["code"].Value);
            string[] parameters = roundRectMatch.Groups["params"].Value.Split('X');

            if (parameters.Length >= 9)
            {
                double radius = ParseDouble(parameters[0]) * state.UnitScale;
                double x1 = ParseDouble(parameters[1]);
                double y1 = ParseDouble(parameters[2]);
                double x2 = ParseDouble(parameters[3]);
                double y2 = ParseDouble(parameters[4]);
                double x3 = ParseDouble(parameters[5]);
                double y3 = ParseDouble(parameters[6]);
                double x4 = ParseDouble(parameters[7]);
                double y4 = ParseDouble(parameters[8]);

                double minX = Math.Min(Math.Min(x1, x2), Math.Min(x3, x4));
                double maxX = Math.Max(Math.Max(x1, x2), Math.Max(x3, x4));
                double minY = Math.Min(Math.Min(y1, y2), Math.Min(y3, y4));
                double maxY = Math.Max(Math.Max(y1, y2), Math.Max(y3, y4));

                double width = (maxX - minX) * state.UnitScale;
                double height = (maxY - minY) * state.UnitScale;

                width += 2.0 * radius;
                height += 2.0 * radius;

                state.Apertures[code] = new GerberAperture
                {
                    Code = code,
                    Shape = "RoundRect",
                    Width = width,
                    Height = height,
                    RoundRectRadius = radius
                };
            }

            return;
        }

        // "ADD10C,0.5" is a 0.5 circle and "ADD11R,1.2X0.8" is a 1.2 by 0.8 rectangle. A single
        // parameter gives an equal height; a circle's second parameter is its hole, and that and
        // any later parameters are ignored.
        Match standardMatch = Regex.Match(
            command,
            @"^ADD(?<code>\d+)(?<shape>[CRO]),(?<params>.+)$",
            RegexOptions.IgnoreCase);

        if (!standardMatch.Success)
            return;

        int stdCode = int.Parse(standardMatch.Groups["code"].Value);
        string shape = standardMatch.Groups["shape"].Value.ToUpperInvariant();

        string[] values = standardMatch.Groups["params"].Value.Split('X');

        double width2 = ParseDouble(values[0]) * state.UnitScale;
        double height2 = values.Length > 1 && shape != "C"
            ? ParseDouble(values[1]) * state.UnitScale
            : width2;

        state.Apertures[stdCode] = new GerberAperture
        {
            Code = stdCode,
            Shape = shape,
            Width = width2,
            Height = height2
        };
    }

    private static bool TryParseCoordinateCommand(
        string command,
        GerberWalkerState state,
        out GerberPoint point,
        out int dCode,
        out double iOffset,
        out double jOffset)
    {
        iOffset = 0;
        jOffset = 0;
        point = new GerberPoint(state.CurrentX, state.CurrentY);
        dCode = 0;

        Match xMatch = Regex.Match(command, @"X(-?\d+)", RegexOptions.IgnoreCase);
        Match yMatch = Regex.Match(command, @"Y(-?\d+)", RegexOptions.IgnoreCase);
        Match dMatch = Regex.Match(command, @"D0?([123])$", RegexOptions.IgnoreCase);
        Match iMatch = Regex.Match(command, @"I(-?\d+)", RegexOptions.IgnoreCase);
        Match jMatch = Regex.Match(command, @"J(-?\d+)", RegexOptions.IgnoreCase);

        if (!xMatch.Success && !yMatch.Success)
            return false;

        if (!dMatch.Success)
            return false;

        if (iMatch.Success)
        {
            iOffset = DecodeCoordinate(
                iMatch.Groups[1].Value,
                state.XIntegerDigits,
                state.XDecimalDigits,
                state.UnitScale);
        }

        if (jMatch.Success)
        {
            jOffset = DecodeCoordinate(
                jMatch.Groups[1].Value,
                state.YIntegerDigits,
                state.YDecimalDigits,
                state.UnitScale);
        }

        double x = state.CurrentX;
        double y = state.CurrentY;

        if (xMatch.Success)
        {
            x = DecodeCoordinate(
                xMatch.Groups[1].Value,
                state.XIntegerDigits,
                state.XDecimalDigits,
                state.UnitScale);
        }

        if (yMatch.Success)
        {
            y = DecodeCoordinate(
                yMatch.Groups[1].Value,
                state.YIntegerDigits,
                state.YDecimalDigits,
                state.UnitScale);
        }

        dCode = int.Parse(dMatch.Groups[1].Value);
        point = new GerberPoint(x, y);

        return true;
    }

    /// <summary>
    /// Pads the digits on the left to the full digit count, then splits them into integer and
    /// fraction. With 4 integer and 6 decimal digits, '-1500000' becomes '0001500000', read as
    /// 0001.500000, giving -1.5 times unitScale.
    /// </summary>
    private static double DecodeCoordinate(
        string raw,
        int integerDigits,
        int decimalDigits,
        double unitScale)
    {
        bool negative = raw.StartsWith("-");
        string digits = negative ? raw[1..] : raw;

        int totalDigits = integerDigits + decimalDigits;
        string padded = digits.PadLeft(totalDigits, '0');

        string integerPart = padded[..integerDigits];
        string decimalPart = padded[integerDigits..];

        double value = ParseDouble(integerPart + "." + decimalPart);

        if (negative)
            value = -value;

        return value * unitScale;
    }

    /// <summary>
    /// Only circular apertures produce segments, and a draw with an undefined or non-circular
    /// aperture adds nothing. Each end widens the bounds by half the aperture width.
    /// </summary>
    private static void AddDrawAsSegment(
        GerberImportResult result,
        GerberWalkerState state,
        GerberPoint target,
        BoardLayer layer)
    {
        if (!state.Apertures.TryGetValue(state.CurrentApertureCode, out GerberAperture aperture))
            return;

        if (aperture.Shape != "C")
            return;

        Vector2 start = new((float)state.CurrentX, (float)state.CurrentY);
        Vector2 end = new((float)target.X, (float)target.Y);

        var segment = new Segment(start, end, (float)aperture.Width, GetLayerName(layer));

        result.Segments.Add(segment);

        double radius = aperture.Width / 2.0;
        result.UpdateBounds(state.CurrentX - radius, state.CurrentY - radius);
        result.UpdateBounds(state.CurrentX + radius, state.CurrentY + radius);
        result.UpdateBounds(target.X - radius, target.Y - radius);
        result.UpdateBounds(target.X + radius, target.Y + radius);
    }

    private static void AddDrawAsArcSegment(
        GerberImportResult result,
        GerberWalkerState state,
        GerberPoint target,
        double iOffset,
        double jOffset,
        BoardLayer layer)
    {
        if (!state.Apertures.TryGetValue(state.CurrentApertureCode, out GerberAperture aperture))
            return;

        if (aperture.Shape != "C")
            return;

        double startX = state.CurrentX;
        double startY = state.CurrentY;
        double endX = target.X;
        double endY = target.Y;
        double centerX = startX + iOffset;
        double centerY = startY + jOffset;

        bool clockwise = state.InterpolationMode == GerberInterpolationMode.ClockwiseArc;

        (double midX, double midY) = GeometryMath.ComputeArcMidPointFromCenter(
            startX, startY, endX, endY, centerX, centerY, clockwise);

        var arcSegment = new ArcSegment(
            startX, startY,
            midX, midY,
            endX, endY,
            (float)aperture.Width,
            GetLayerName(layer),
            string.Empty);

        result.ArcSegments.Add(arcSegment);

        double radius = Math.Sqrt((startX - centerX) * (startX - centerX) +
                                  (startY - centerY) * (startY - centerY)) + aperture.Width / 2.0;

        result.UpdateBounds(centerX - radius, centerY - radius);
        result.UpdateBounds(centerX + radius, centerY + radius);
    }

    /// <summary>
    /// Flashes any stored aperture as a pad named after its D code and sized by the aperture width
    /// and height. An unknown aperture code adds nothing.
    /// </summary>
    private static void AddFlashAsPad(
        GerberImportResult result,
        GerberWalkerState state,
        GerberPoint point,
        BoardLayer layer)
    {
        if (!state.Apertures.TryGetValue(state.CurrentApertureCode, out GerberAperture aperture))
            return;

        var pad = new Pad
        {
            Name = $"D{aperture.Code}",
            X = point.X,
            Y = point.Y,
            RotationDeg = 0.0,
            SizeX = aperture.Width,
            SizeY = aperture.Height,
            Drill = 0.0,
            Layer = GetLayerName(layer),
            Net = string.Empty,
            Shape = ConvertApertureShape(aperture.Shape),
            RoundRectRatio = 0.0,
            RectDeltaX = 0.0,
            RectDeltaY = 0.0
        };

        // The corner ratio is the radius divided by the smaller side, capped at 0.5, so the 1.5 by
        // 1.1 RoundRect with radius 0.25 gives about 0.227.
        if (aperture.Shape.Equals("RoundRect", StringComparison.OrdinalIgnoreCase))
        {
            var minDim = Math.Min(aperture.Width, aperture.Height);
            pad.RoundRectRatio = minDim > 0 ? Math.Min(0.5, aperture.RoundRectRadius / minDim) : 0.0;
        }

        result.Pads.Add(pad);

        result.UpdateBounds(point.X - aperture.Width / 2.0, point.Y - aperture.Height / 2.0);
        result.UpdateBounds(point.X + aperture.Width / 2.0, point.Y + aperture.Height / 2.0);
    }

    private static string[] SplitGerberCommands(string text)
    {
        // Splitting at '*' leaves the '%' markers attached, so '%ADD10C,0.5*%' gives '%ADD10C,0.5'
        // and '%'. NormalizeCommand removes them.
        return text.Split('*', StringSplitOptions.RemoveEmptyEntries);
    }

    private static double ParseDouble(string value)
    {
        return double.Parse(value, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Repeats the removal of one leading and one trailing '%' plus whitespace until a pass changes
    /// nothing. A newline followed by '%' becomes empty, and ' %%ADD10C,0.5 ' becomes 'ADD10C,0.5'.
    /// </summary>
    private static string NormalizeCommand(string rawCommand)
    {
        var command = rawCommand.Trim();
        bool previous;
        do {
            previous = false;
            var prevCommand = command;
            command = command.Trim();
            if (command.StartsWith("%")) {
                command = command[1..];
            }

            command = command.Trim();
            if (command.EndsWith("%")) {
                command = command[..^1];
            }

            command = command.Trim();
            previous = command != prevCommand;
        } while (previous);

        return command;
    }

    /// <summary>
    /// Shapes other than C, R, O and RoundRect fall back to Circle.
    /// </summary>
    private static PadShape ConvertApertureShape(string shape)
    {
        return shape.ToUpperInvariant() switch
        {
            "C" => PadShape.Circle,
            "R" => PadShape.Rect,
            "O" => PadShape.Oval,
            "ROUNDRECT" => PadShape.RoundRect,
            _ => PadShape.Circle
        };
    }

    /// <summary>
    /// Top and bottom get the F.Cu and B.Cu names, and other layers get the enum name.
    /// </summary>
    private static string GetLayerName(BoardLayer layer)
    {
        return layer switch
        {
            BoardLayer.Top => "F.Cu",
            BoardLayer.Bottom => "B.Cu",
            _ => layer.ToString()
        };
    }

    /// <summary>
    /// Fewer than three points cannot enclose an area, so no zone is made. The points are copied
    /// because the caller clears RegionPoints right after, and the same copy serves as both the
    /// outline and the only filled polygon. Each zone gets a new GUID.
    /// </summary>
    private static void AddRegionAsZone(
        GerberImportResult result,
        GerberWalkerState state,
        BoardLayer layer)
    {
        if (state.RegionPoints.Count < 3)
            return;

        var polygon = new List<Vector2>(state.RegionPoints);

        var zone = new Zone
        {
            Net = string.Empty,
            NetName = "Gerber Region",
            Layer = GetLayerName(layer),
            Uuid = Guid.NewGuid().ToString(),
            Polygon = polygon,
            FilledPolygons = [polygon],
            Clearance = 0.0,
            MinThickness = 0.0,
            ThermalGap = 0.0,
            ThermalBridgeWidth = 0.0
        };

        result.Zones.Add(zone);

        foreach (var v in polygon)
        {
            result.UpdateBounds(v.X, v.Y);
        }
    }
}
