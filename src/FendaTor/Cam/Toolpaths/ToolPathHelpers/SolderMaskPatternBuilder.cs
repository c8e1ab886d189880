/*
 * Generates cutting paths inside footprint polygons, using Clipper2 offsets on integer coordinates
 * scaled by 1000. Concentric mode offsets the original outline inward by growing distances until
 * nothing survives, and the inside-out variant reverses that list. Raster mode shrinks the outline
 * once and fills it with alternating scan-line segments between boundary crossings. Inputs have
 * repeated points and a duplicate closing point removed and are wound counter-clockwise before
 * offsetting, and concentric loops then get the requested winding.
 */
using Clipper2Lib;
using FendaTor.Core.Settings;

namespace FendaTor.Cam.Toolpaths.ToolPathHelpers;

/// <summary>
/// Builds the cutting patterns that open solder mask over land footprints.
/// </summary>
public static class SolderMaskPatternBuilder
{
    /// <summary>
    /// Coordinates are multiplied by this and rounded to longs for Clipper, giving a resolution of
    /// a thousandth of a unit; offset distances are scaled the same way.
    /// </summary>
    private const double CLIP_SCALE = 1000.0;

    /// <summary>
    /// Builds inward-shrinking concentric loops around a solder-mask footprint.
    /// </summary>
    public static List<List<(double X, double Y)>> AddInwardOffsetLoops(
        List<(double X, double Y)> polygon,
        double initialInset,
        double stepover,
        PathDirection direction)
    {
        var strokes = new List<List<(double X, double Y)>>();
        // A non-positive stepover would keep the inset fixed and the ring loop would never end, so
        // it returns empty instead.
        if (polygon == null || polygon.Count < 3 || initialInset < 0 || stepover <= 0)
            return strokes;

        var working = SanitizePolygon(polygon);
        if (working == null || working.Count < 3)
            return strokes;

        var basePath = new Path64();
        foreach (var p in working)
            basePath.Add(ToClip(p));

        // This loop has no upper bound. Each pass widens the inset by stepover, so inset 0.15 and
        // stepover 0.12 try 0.15, 0.27, 0.39 and so on until no ring remains.
        for (double inset = initialInset; ; inset += stepover)
        {
            // Each ring is derived from the original polygon, not an already inset ring.
            // Anchoring every offset to the known polygon avoids repeated integer rounding.
            var offset = new ClipperOffset(2.0, 0.0, false, false);
            offset.AddPath(basePath, JoinType.Round, EndType.Polygon);

            var shrunk = new Paths64();
            // A negative delta shrinks the outline, and the inset is scaled to match the integer
            // coordinates.
            offset.Execute(-inset * CLIP_SCALE, shrunk);

            if (shrunk.Count == 0)
                break;

            bool added = false;
            // One inset can split the footprint into several paths, for example across a narrow
            // neck; each becomes its own loop at the same level.
            foreach (var path in shrunk)
            {
                if (path.Count < 3)
                    continue;

                var poly = new List<(double X, double Y)>(path.Count);
                foreach (var p in path)
                    poly.Add((p.X / CLIP_SCALE, p.Y / CLIP_SCALE));

                // Sanitising again drops rounding duplicates and rewinds counter-clockwise before
                // ApplyDirection sets the final winding.
                poly = SanitizePolygon(poly);
                if (poly == null || poly.Count < 3)
                    continue;

                ApplyDirection(poly, direction);
                strokes.Add(poly);
                added = true;
            }

            // Stop once shrinking eliminates the footprint.
            if (!added)
                break;
        }

        return strokes;
    }

    /// <summary>
    /// Inside-out means the center footprint is removed first, with each successive
    /// contour expanding toward the outer opening.
    /// </summary>
    public static List<List<(double X, double Y)>> AddInsideOutConcentricLoops(
        List<(double X, double Y)> polygon,
        double initialInset,
        double stepover,
        PathDirection direction)
    {
        // The inward builder lists the outermost ring first. Reversing makes the deepest ring
        // first and also reverses the order of sibling paths within one level.
        var outsideInContours = AddInwardOffsetLoops(polygon, initialInset, stepover, direction);
        outsideInContours.Reverse();
        return outsideInContours;
    }

    /// <summary>
    /// Generates raster scan segments inside the inset footprint boundary.
    /// No offset loops are used here.
    /// </summary>
    public static List<List<(double X, double Y)>> AddRasterLines(
        List<(double X, double Y)> polygon,
        double inset,
        double spacing,
        bool horizontal,
        LaserPathDirection direction)
    {
        var strokes = new List<List<(double X, double Y)>>();
        // Returns empty on bad input; a non-positive spacing would give a division by zero or a
        // meaningless line count below.
        if (polygon == null || polygon.Count < 3 || inset < 0 || spacing <= 0)
            return strokes;

        var working = SanitizePolygon(polygon);
        if (working == null || working.Count < 3)
            return strokes;

        var basePath = new Path64();
        foreach (var p in working)
            basePath.Add(ToClip(p));

        // A single inset is applied here, so the raster fills the area one inset inside the
        // outline with no further rings.
        var offset = new ClipperOffset(2.0, 0.0, false, false);
        offset.AddPath(basePath, JoinType.Round, EndType.Polygon);

        var shrunk = new Paths64();
        offset.Execute(-inset * CLIP_SCALE, shrunk);

        // Each resulting path is rastered independently. These boundaries skip sanitising, so
        // their winding is whatever Clipper returned.
        foreach (var path in shrunk)
        {
            if (path.Count < 3) continue;
            var boundary = path.Select(point => ((double X, double Y))(point.X / CLIP_SCALE, point.Y / CLIP_SCALE)).ToList();
            AddRasterForBoundary(strokes, boundary, spacing, horizontal);
        }

        // CounterClockwise reverses both the order of the strokes and each stroke's ends, so the
        // raster runs backward; any other value keeps the generated order.
        if (direction == LaserPathDirection.CounterClockwise)
        {
            strokes.Reverse();
            foreach (var stroke in strokes)
                stroke.Reverse();
        }

        return strokes;
    }

    private static void AddRasterForBoundary(
        List<List<(double X, double Y)>> strokes,
        List<(double X, double Y)> boundary,
        double spacing,
        bool horizontal)
    {
        // The extent is measured across the scan lines: Y for horizontal lines, X for vertical
        // ones. maxPosition holds the span, not the maximum.
        double minPosition = horizontal ? boundary.Min(point => point.Y) : boundary.Min(point => point.X);
        double maxPosition = (horizontal ? boundary.Max(point => point.Y) : boundary.Max(point => point.X)) - minPosition;
        if (maxPosition <= 1e-9)
            return;

        // Lines are centred inside the span. A span of 0.5 with spacing 0.2 gives ceil(2.5) = 3
        // lines at min + 0.05, 0.25 and 0.45; a narrow span still gets one line in the middle.
        int lineCount = Math.Max(1, (int)Math.Ceiling(maxPosition / spacing));
        double firstPosition = minPosition + (maxPosition - (lineCount - 1) * spacing) / 2.0;
        // The flag persists across lines and spans, so every emitted segment runs opposite to the
        // previous one.
        bool reversed = false;

        // Each span starts and ends on the inset boundary, then the next span
        // reverses. The intersection sort is intentionally generic so concave
        // openings produce separate exposed spans rather than crossing the copper.
        for (int lineIndex = 0; lineIndex < lineCount; lineIndex++)
        {
            double position = firstPosition + lineIndex * spacing;
            var intersections = FindScanIntersections(boundary, position, horizontal);

            // Sorted crossings are paired as entry and exit, so each pair is one span inside the
            // boundary; an odd trailing crossing is ignored.
            for (int i = 0; i + 1 < intersections.Count; i += 2)
            {
                double start = intersections[i];
                double end = intersections[i + 1];
                // Degenerate spans are skipped without toggling the direction flag.
                if (end - start <= 1e-9) continue;

                var stroke = horizontal
                    ? new List<(double X, double Y)> { (start, position), (end, position) }
                    : new List<(double X, double Y)> { (position, start), (position, end) };

                if (reversed)
                    stroke.Reverse();

                strokes.Add(stroke);
                reversed = !reversed;
            }
        }
    }

    private static List<double> FindScanIntersections(
        List<(double X, double Y)> boundary,
        double position,
        bool horizontal)
    {
        // Uses a half-open crossing rule: an edge counts when one end is at or below the position
        // and the other is strictly above it. A vertex on the line is therefore counted once, and
        // edges lying along the line never count.
        var intersections = new List<double>();

        for (int i = 0; i < boundary.Count; i++)
        {
            var start = boundary[i];
            var end = boundary[(i + 1) % boundary.Count];
            double startPosition = horizontal ? start.Y : start.X;
            double endPosition = horizontal ? end.Y : end.X;

            if ((startPosition <= position && endPosition > position) ||
                (endPosition <= position && startPosition > position))
            {
                // The denominator cannot be zero, because the condition requires one endpoint
                // strictly beyond the other.
                double t = (position - startPosition) / (endPosition - startPosition);
                double intersection = horizontal
                    ? start.X + t * (end.X - start.X)
                    : start.Y + t * (end.Y - start.Y);
                intersections.Add(intersection);
            }
        }

        intersections.Sort();
        return intersections;
    }

    /// <summary>
    /// Rounds to the nearest integer rather than truncating, so small negative and positive errors
    /// map symmetrically.
    /// </summary>
    private static Point64 ToClip((double X, double Y) p)
        => new Point64((long)Math.Round(p.X * CLIP_SCALE),
                       (long)Math.Round(p.Y * CLIP_SCALE));

    /// <summary>
    /// Lists under three points, including null, come back unchanged. Otherwise a new list is
    /// returned without consecutive near-duplicates (within 1e-6 per axis) and without a closing
    /// point that repeats the first. It is counter-clockwise when at least three points remain.
    /// </summary>
    private static List<(double X, double Y)> SanitizePolygon(List<(double X, double Y)> polygon)
    {
        if (polygon == null || polygon.Count < 3) return polygon;

        var dedup = new List<(double X, double Y)>();
        foreach (var p in polygon)
        {
            if (dedup.Count == 0) dedup.Add(p);
            else
            {
                var last = dedup[dedup.Count - 1];
                if (Math.Abs(p.X - last.X) > 1e-6 || Math.Abs(p.Y - last.Y) > 1e-6)
                    dedup.Add(p);
            }
        }

        if (dedup.Count > 2)
        {
            var first = dedup[0];
            var last = dedup[dedup.Count - 1];
            if (Math.Abs(first.X - last.X) < 1e-6 && Math.Abs(first.Y - last.Y) < 1e-6)
                dedup.RemoveAt(dedup.Count - 1);
        }

        if (dedup.Count >= 3 && IsClockwise(dedup))
            dedup.Reverse();

        return dedup;
    }

    private static void ApplyDirection(List<(double X, double Y)> polygon, PathDirection direction)
    {
        // Auto leaves whatever winding the offset and sanitising produced.
        if (direction == PathDirection.Auto || polygon == null || polygon.Count < 3)
            return;

        bool clockwise = IsClockwise(polygon);
        if (direction == PathDirection.CW && !clockwise)
            polygon.Reverse();
        if (direction == PathDirection.CCW && clockwise)
            polygon.Reverse();
    }

    /// <summary>
    /// Sums (x2 − x1)(y2 + y1) over the edges, and positive means clockwise with Y pointing up. The
    /// square (0,0), (0,1), (1,1), (1,0) gives 0 + 2 + 0 + 0 = 2, so it is clockwise.
    /// </summary>
    private static bool IsClockwise(List<(double X, double Y)> polygon)
    {
        double area = 0.0;
        for (int i = 0; i < polygon.Count; i++)
        {
            var a = polygon[i];
            var b = polygon[(i + 1) % polygon.Count];
            area += (b.X - a.X) * (b.Y + a.Y);
        }

        return area > 0.0;
    }
}
