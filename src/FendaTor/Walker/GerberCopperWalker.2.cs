using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Text.RegularExpressions;
using FendaTor.Geometry;
using FendaTor.Parser;
using FendaTor.Utils;
using FendaTor.Walker;

namespace FendaTor.Walker;

public static class GerberCopperWalker
{
    /// <summary>
    /// Parse Gerber copper layer file and import all copper features.
    /// 
    /// Gerber format is a standard for PCB manufacturing (photoplotting).
    /// It contains naked geometry without net information!
    /// Features:
    /// - Copper tracks (drawn with apertures)
    /// - Pads (flashed with aperture)
    /// - Regions (filled polygons)
    /// 
    /// Used to import pads that have no net assigned in KiCad PCB.
    /// </summary>
    public static void ParseInto(GerberImportResult result, string filePath, FendaTor.Cam.Manufacturing.BoardLayer layer, ImportDebugInfo info)
    {
        var text = File.ReadAllText(filePath);
        // The command loop ignores format and unit commands, so the coordinate format and
        // UnitScale come only from this pre-pass over the whole text.
        var state = GerberWalkerState.FromGerberText(text);

        // Splitting on '*' leaves the '%' marks of extended commands on neighbouring chunks.
        // NormalizeCommand removes them.
        var commands = SplitGerberCommands(text);
        
        foreach (var rawCommand in commands)
        {
            var command = NormalizeCommand(rawCommand);
            if (string.IsNullOrWhiteSpace(command))
                continue;

            HandleCommand(result, state, command, layer, info);
        }
    }

    static void HandleCommand(
        GerberImportResult result,
        GerberWalkerState state,
        string command,
        FendaTor.Cam.Manufacturing.BoardLayer layer,
        ImportDebugInfo info)
    {
        // Handle aperture definitions (ADD10C,1.5 or ADD10RoundRect,...)
        // Define shape and size of copper pads/traces
        if (command.StartsWith("ADD", StringComparison.OrdinalIgnoreCase))
        {
            TryParseAperture(command, state);
            return;
        }

        // Handle D-codes that only set the current aperture (D10 without XY).
        var dCodeMatch = Regex.Match(command, @"^D(\d+)$");
        if (dCodeMatch.Success)
        {
            state.CurrentApertureCode = int.Parse(dCodeMatch.Groups[1].Value);
            return;
        }

        // Handle interpolation commands G01/G02/G03. These select the current
        // interpolation mode; X/Y movement commands may follow on the same line.
        if (command.StartsWith("G01", StringComparison.OrdinalIgnoreCase))
        {
            state.InterpolationMode = GerberInterpolationMode.Linear;
            // The G code is stripped and the rest is handled as a normal command, so
            // "G01X100Y200D01" sets the mode and draws in one step.
            command = command.Length > 3 ? command.Substring(3) : "";
            if (string.IsNullOrWhiteSpace(command))
                return;
        }

        if (command.StartsWith("G02", StringComparison.OrdinalIgnoreCase))
        {
            state.InterpolationMode = GerberInterpolationMode.ClockwiseArc;
            command = command.Length > 3 ? command.Substring(3) : "";
            if (string.IsNullOrWhiteSpace(command))
                return;
        }

        if (command.StartsWith("G03", StringComparison.OrdinalIgnoreCase))
        {
            state.InterpolationMode = GerberInterpolationMode.CounterClockwiseArc;
            command = command.Length > 3 ? command.Substring(3) : "";
            if (string.IsNullOrWhiteSpace(command))
                return;
        }

        // Handle G04 comments (G04 This is a comment)
        if (command.StartsWith("G04", StringComparison.OrdinalIgnoreCase))
        {
            return;
        }

        // Handle formatting commands (%FSLAX67Y67*% = format specification)
        if (command.StartsWith("%FS", StringComparison.OrdinalIgnoreCase))
        {
            // Coordinate format already parsed in GerberWalkerState.FromGerberText
            return;
        }

        // Handle measurement units (%MOMM* or %MOIN* = millimeters or inches)
        if (command.StartsWith("%MO", StringComparison.OrdinalIgnoreCase))
        {
            // Units already parsed in GerberWalkerState.FromGerberText
            return;
        }

        // Handle end of file (M02*)
        if (command.StartsWith("M02", StringComparison.OrdinalIgnoreCase))
        {
            return;
        }

        // Handle region start (G36 = start of filled polygon)
        if (command.Equals("G36", StringComparison.OrdinalIgnoreCase))
        {
            // Vertices are collected from here on and nothing is drawn until G37.
            state.InRegion = true;
            state.RegionPoints.Clear();
            return;
        }

        // Handle region end (G37 = end of filled polygon)
        if (command.Equals("G37", StringComparison.OrdinalIgnoreCase))
        {
            // AddRegionAsZone copies the points with ToList, so clearing them afterwards does not
            // empty the stored zone.
            AddRegionAsZone(result, state, layer);
            state.InRegion = false;
            state.RegionPoints.Clear();
            return;
        }

        // Handle coordinate commands with D-codes (move/draw/flash)
        if (TryParseCoordinateCommand(command, state, out var point, out var dCode, out var iOffset, out var jOffset))
        {
            // Inside a region, D03 is ignored and the position is not moved. D01 in arc mode adds
            // only the end point as a straight vertex.
            if (state.InRegion)
            {
                // In region mode, we collect vertices until G37
                if (dCode == 1 || dCode == 2)
                {
                    // Vertices are narrowed to float. Near 100 mm the spacing is about 0.00001 mm.
                    state.RegionPoints.Add(new Vector2((float)point.X, (float)point.Y));
                    result.UpdateBounds(point.X, point.Y);
                    state.CurrentX = point.X;
                    state.CurrentY = point.Y;
                }
            }
            else
            {
                // Normal copper feature processing
                if (dCode == 2) // D02 = move without drawing (lift pen)
                {
                    // Just move without drawing
                    state.CurrentX = point.X;
                    // A move does not touch the bounds.
                    state.CurrentY = point.Y;
                }
                else if (dCode == 1) // D01 = draw line with current aperture
                {
                    if (state.InterpolationMode == GerberInterpolationMode.Linear)
                    {
                        // D01 with G01 = draw straight segment/track from current position to target
                        AddDrawAsSegment(result, state, point, layer);
                    }
                    else
                    {
                        // D01 with G02/G03 = draw arc from current position to target around I/J center offset.
                        AddDrawAsArcSegment(result, state, point, iOffset, jOffset, layer);
                    }
                    // The position advances even if no track was created because the aperture is
                    // unknown or not circular.
                    state.CurrentX = point.X;
                    state.CurrentY = point.Y;
                }
                else if (dCode == 3) // D03 = flash aperture (place pad)
                {
                    // Use the hit position from the current command.
                    AddFlashAsPad(result, state, point, layer);
                    state.CurrentX = point.X;
                    state.CurrentY = point.Y;
                }
            }
        }
    }

    /// <summary>
    /// Parse aperture definition: ADD10C,1.5 or ADD12R,0.8X0.8 or ADD13RoundRect,...
    /// Aperture = shape + size for drawing lines or flashing pads.
    /// </summary>
    static void TryParseAperture(string command, GerberWalkerState state)
    {
        // Gerber X2 RoundRect aperture:
        // %ADD10RoundRect,0.24X-0.81X-0.54X-0.81X-0.54X-0.81X0.81X-0.54X0.81X1.08*%
        // x1,y1 ... x4,y4, radius.
        var roundMatch = Regex.Match(
            command,
            @"^ADD(?<code>\d+)RoundRect,(?<params>.+)$",
            RegexOptions.IgnoreCase);
        if (roundMatch.Success)
        {
            var code = int.Parse(roundMatch.Groups["code"].Value);
            var parts = roundMatch.Groups["params"].Value.Split('X');
            if (parts.Length >= 9)
            {
                // The radius is scaled here, while the corner coordinates are scaled only after
                // their span is taken.
                var radius = ParseDouble(parts[0]) * state.UnitScale;
                var x1 = ParseDouble(parts[1]);
                var y1 = ParseDouble(parts[2]);
                var x2 = ParseDouble(parts[3]);
                var y2 = ParseDouble(parts[4]);
                var x3 = ParseDouble(parts[5]);
                var y3 = ParseDouble(parts[6]);
                var x4 = ParseDouble(parts[7]);
                var y4 = ParseDouble(parts[8]);

                var minX = Math.Min(Math.Min(x1, x2), Math.Min(x3, x4));
                var maxX = Math.Max(Math.Max(x1, x2), Math.Max(x3, x4));
                var minY = Math.Min(Math.Min(y1, y2), Math.Min(y3, y4));
                var maxY = Math.Max(Math.Max(y1, y2), Math.Max(y3, y4));
                
                var baseWidth = (maxX - minX) * state.UnitScale;
                var baseHeight = (maxY - minY) * state.UnitScale;
                
                // Total size including corner radii
                var totalWidth = baseWidth + 2.0 * radius;
                var totalHeight = baseHeight + 2.0 * radius;

                // Redefining a code overwrites the earlier aperture.
                state.Apertures[code] = new GerberAperture
                {
                    Code = code,
                    Shape = "RoundRect",
                    Width = totalWidth,
                    Height = totalHeight,
                    RoundRectRadius = radius
                };
            }
            return;
        }

        // Gerber aperture format: ADD<code><shape>,<params>
        // Parses aperture code, shape (C/R/O), and size parameters.
        // Examples: ADD10C,1.5 = aperture 10, circle 1.5mm diameter
        //           ADD12R,0.8X0.8 = aperture 12, rectangle 0.8x0.8mm
        var match = Regex.Match(command, @"^ADD(?<code>\d+)(?<shape>[CRO]),(?<params>.+)$", RegexOptions.IgnoreCase);
        if (!match.Success)
            return;

        var apertureNumber = int.Parse(match.Groups["code"].Value);
        var shapeType = match.Groups["shape"].Value.ToUpperInvariant();
        var parameters = match.Groups["params"].Value.Split('X');

        // Parse width (all shapes) and height (rectangles, ovals, and circle-parameter Ovals)
        var width = ParseDouble(parameters[0]) * state.UnitScale;
        var height = parameters.Length > 1 ? ParseDouble(parameters[1]) * state.UnitScale : width;

        state.Apertures[apertureNumber] = new GerberAperture
        {
            Code = apertureNumber,
            Shape = shapeType,  // "C", "R", "O"
            Width = width,
            Height = height,
        };
    }


    static bool TryParseCoordinateCommand(string command, GerberWalkerState state, 
        out GerberPoint point, out int dCode, out double iOffset, out double jOffset)
    {
        iOffset = 0;
        jOffset = 0;

        // Start with current position (retain previous coords if not specified)
        point = new GerberPoint(state.CurrentX, state.CurrentY);
        dCode = 0;

        // Match pattern: X<digits>Y<digits>D<op> where op is 1/2/3
        var xMatch = Regex.Match(command, @"X(-?\d+)", RegexOptions.IgnoreCase);
        var yMatch = Regex.Match(command, @"Y(-?\d+)", RegexOptions.IgnoreCase);
        var dMatch = Regex.Match(command, @"D0?([123])$", RegexOptions.IgnoreCase);
        var iMatch = Regex.Match(command, @"I(-?\d+)", RegexOptions.IgnoreCase);
        var jMatch = Regex.Match(command, @"J(-?\d+)", RegexOptions.IgnoreCase);


        // At least one of X or Y is required. A missing axis keeps the current position.
        if (!xMatch.Success && !yMatch.Success)
            return false; // Coordinates are required

        if (!dMatch.Success)
            return false;

        if (iMatch.Success)
            iOffset = DecodeCoordinate(iMatch.Groups[1].Value, state.XIntegerDigits, state.XDecimalDigits, state.UnitScale);
        if (jMatch.Success)
            jOffset = DecodeCoordinate(jMatch.Groups[1].Value, state.YIntegerDigits, state.YDecimalDigits, state.UnitScale);


        var x = state.CurrentX;
        var y = state.CurrentY;

        if (xMatch.Success)
            x = DecodeCoordinate(xMatch.Groups[1].Value, state.XIntegerDigits, state.XDecimalDigits, state.UnitScale);

        if (yMatch.Success)
            y = DecodeCoordinate(yMatch.Groups[1].Value, state.YIntegerDigits, state.YDecimalDigits, state.UnitScale);

        dCode = int.Parse(dMatch.Groups[1].Value);
        point = new GerberPoint(x, y);

        return true;
    }

    /// <summary>
    /// Decode Gerber coordinate from fixed-point format
    /// Gerber uses implied decimal point (e.g., X670000 with 6 decimal digits = 0.67)
    /// </summary>
    static double DecodeCoordinate(string raw, int integerDigits, int decimalDigits, double unitScale)
    {
        // Digits are left-padded to the full format width. With 4 integer and 6 decimal digits,
        // "670000" becomes "0000670000", read as 0000.670000 = 0.67 before unit scaling.
        bool isNegative = raw.StartsWith("-");
        var digits = isNegative ? raw.Substring(1) : raw;
        
        // Pad to total expected length
        int totalDigits = integerDigits + decimalDigits;
        var padded = digits.PadLeft(totalDigits, '0');
        
        // Split into integer and decimal parts
        var intPart = padded.Substring(0, integerDigits);
        var decPart = padded.Substring(integerDigits);
        
        // Parse as decimal
        double decoded = double.Parse(intPart + "." + decPart, CultureInfo.InvariantCulture);
        
        if (isNegative)
        {
            decoded = -decoded;
        }
        
        return decoded * unitScale;
    }

    /// <summary>
    /// Create a segment/track from current position to target with current aperture width.
    /// This is used when D01 is called - the aperture "draws" a copper line.
    /// </summary>
    static void AddDrawAsSegment(
        GerberImportResult result,
        GerberWalkerState state,
        GerberPoint target,
        FendaTor.Cam.Manufacturing.BoardLayer layer)
    {
        // With no aperture defined, nothing is drawn. The caller still advances the position.
        if (!state.Apertures.TryGetValue(state.CurrentApertureCode, out var aperture))
            return;

        // Only convert circular (C) apertures to track segments.
        // Rectangular apertures (R) with D01 flash behave like tiny rectangle pads:
        // they are represented at their D03/D02 flash/move position, not as a track.
        if (aperture.Shape != "C")
            return;

        var currentPos = new Vector2((float)state.CurrentX, (float)state.CurrentY);
        var targetPos = new Vector2((float)target.X, (float)target.Y);

        var segment = new Segment(
            currentPos,
            targetPos,
            (float)aperture.Width,
            GetLayerName(layer),
            netName: string.Empty
        );

        result.Segments.Add(segment);

        // Update bounds
        var hw = aperture.Width / 2;
        result.UpdateBounds(state.CurrentX - hw, state.CurrentY - hw);
        result.UpdateBounds(state.CurrentX + hw, state.CurrentY + hw);
        result.UpdateBounds(target.X - hw, target.Y - hw);
        result.UpdateBounds(target.X + hw, target.Y + hw);
    }

    /// <summary>
    /// Create an arc segment from G02/G03 interpolation.
    /// I/J are offsets relative to the current point; they are converted to an
    /// absolute center and then to a point exactly on the arc at tau=0.5.
    /// </summary>
    static void AddDrawAsArcSegment(
        GerberImportResult result,
        GerberWalkerState state,
        GerberPoint target,
        double iOffset,
        double jOffset,
        FendaTor.Cam.Manufacturing.BoardLayer layer)
    {
        if (!state.Apertures.TryGetValue(state.CurrentApertureCode, out var aperture))
            return;

        if (aperture.Shape != "C")
            return;

        var startX = state.CurrentX;
        var startY = state.CurrentY;
        var endX = target.X;
        var endY = target.Y;
        var centerX = startX + iOffset;
        var centerY = startY + jOffset;
        var isClockwise = state.InterpolationMode == GerberInterpolationMode.ClockwiseArc;

        // The arc is stored as three points: start, this midpoint and end.
        var mid = GeometryMath.ComputeArcMidPointFromCenter(
            startX, startY,
            endX, endY,
            centerX, centerY,
            isClockwise
        );

        var arcSegment = new FendaTor.Geometry.ArcSegment(
            startX,
            startY,
            mid.Item1,
            mid.Item2,
            endX,
            endY,
            (float)aperture.Width,
            GetLayerName(layer),
            string.Empty
        );

        result.ArcSegments.Add(arcSegment);

        // The bounds cover the whole circle through the start point, which can be larger than the
        // arc. Radius 2 with width 0.2 gives ±2.1 around the centre.
        var radius = Math.Sqrt(Math.Pow(startX - centerX, 2) + Math.Pow(startY - centerY, 2));
        var expanded = radius + aperture.Width / 2;
        result.UpdateBounds(centerX - expanded, centerY - expanded);
        result.UpdateBounds(centerX + expanded, centerY + expanded);
    }

    /// <summary>
    /// Create a pad from aperture flash.
    /// Aperture shape (C/R/O) and size (width/height) are used as pad geometry.
    /// </summary>
    static void AddFlashAsPad(
        GerberImportResult result,
        GerberWalkerState state,
        GerberPoint point,
        FendaTor.Cam.Manufacturing.BoardLayer layer)
    {
        if (!state.Apertures.TryGetValue(state.CurrentApertureCode, out var aperture))
            return;

        // The pad name carries the aperture code, such as "D10". Flashes have no rotation, drill
        // or net here.
        var pad = new Pad
        {
            Name = $"D{aperture.Code}",
            X = point.X,
            Y = point.Y,
            RotationDeg = 0,
            SizeX = aperture.Width,
            SizeY = aperture.Height,
            Drill = 0,
            Layer = GetLayerName(layer),
            Net = string.Empty,
            Shape = ConvertApertureShape(aperture.Shape),  // Convert C/R/O to Circle/Rect/Oval
            RoundRectRatio = 0,
            RectDeltaX = 0,
            RectDeltaY = 0,
        };

        // The ratio is the corner radius over the shorter side, capped at 0.5. A 1.5 x 1.0 pad
        // with radius 0.25 gives 0.25.
        if (aperture.Shape.Equals("RoundRect", StringComparison.OrdinalIgnoreCase))
        {
            var minSide = Math.Min(aperture.Width, aperture.Height);
            pad.RoundRectRatio = minSide > 0 ? Math.Min(0.5, aperture.RoundRectRadius / minSide) : 0;
        }

        result.Pads.Add(pad);

        // Update bounds
        result.UpdateBounds(point.X - aperture.Width / 2, point.Y - aperture.Height / 2);
        result.UpdateBounds(point.X + aperture.Width / 2, point.Y + aperture.Height / 2);
    }

    static string[] SplitGerberCommands(string text)
    {
        // Gerber commands are delimited by * and may span multiple lines.
        // Region fill commands (G36/G37) contain newlines but are single commands.
        return text.Split('*', StringSplitOptions.RemoveEmptyEntries);
    }

    static double ParseDouble(string value)
    {
        return double.Parse(value, CultureInfo.InvariantCulture);
    }

    static string NormalizeCommand(string rawCommand)
    {
        // One pass removes at most one '%' per side. A chunk can hold the '%' that closes one
        // block and the '%' that opens the next, so "%\n%MOMM" takes two passes to become "MOMM".
        var command = rawCommand.Trim();
        bool changed;

        do
        {
            changed = false;
            var before = command;

            command = command.Trim();

            if (command.StartsWith("%"))
                command = command.Substring(1);

            command = command.Trim();

            if (command.EndsWith("%"))
                command = command[..^1];

            command = command.Trim();

            // The loop ends after a pass that changes nothing.
            changed = command != before;
        }
        while (changed);

        return command;
    }

    /// <summary>
    /// Convert Gerber aperture shape code to PadShape enum.
    /// </summary>
    static PadShape ConvertApertureShape(string shape) => shape.ToUpperInvariant() switch
    {
        "C" => PadShape.Circle,
        "R" => PadShape.Rect,
        "O" => PadShape.Oval,
        "ROUNDRECT" => PadShape.RoundRect,
        _ => PadShape.Circle,
    };

    /// <summary>
    /// Convert BoardLayer enum to KiCad layer name string.
    /// </summary>
    static string GetLayerName(FendaTor.Cam.Manufacturing.BoardLayer layer) => layer switch
    {
        FendaTor.Cam.Manufacturing.BoardLayer.Top => "F.Cu",
        FendaTor.Cam.Manufacturing.BoardLayer.Bottom => "B.Cu",
        _ => layer.ToString(),
    };

    /// <summary>
    /// Convert a Gerber region (polygon filled with copper) into a KiCad zone.
    /// Regions define copper planes and must not be flattened into outline segments.
    /// </summary>
    static void AddRegionAsZone(
        GerberImportResult result,
        GerberWalkerState state,
        FendaTor.Cam.Manufacturing.BoardLayer layer)
    {
        // Regions with fewer than three vertices produce no zone.
        if (state.RegionPoints.Count < 3)
            return;

        // The same copied list is shared by Polygon and the single filled polygon.
        var points = state.RegionPoints.ToList();

        var zone = new Zone
        {
            Net = string.Empty,
            NetName = "Gerber Region",
            Layer = GetLayerName(layer),
            Uuid = Guid.NewGuid().ToString(),
            Polygon = points,
            FilledPolygons = new List<List<Vector2>> { points },
            Clearance = 0,
            MinThickness = 0,
            ThermalGap = 0,
            ThermalBridgeWidth = 0,
        };

        result.Zones.Add(zone);

        foreach (var p in points)
            result.UpdateBounds(p.X, p.Y);
    }
}
