/*
 * Flips a board model's Y axis by negating Y coordinates, and the rotation angles that go with
 * them, across pads, vias, edges, traces, zones and silkscreen, while X stays unchanged. Normalize
 * picks the handling from the import format: KiCad input is rebuilt into a new model, and Gerber
 * or Excellon input is handed back as is. Each geometry kind has its own private mapper that
 * builds a new object from the old one. NormalizeKiCad runs every mapper over its list and
 * assembles the results into a fresh BoardViewModel with adjusted bounds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using FendaTor.Geometry;
using FendaTor.Geometry.Silkscreen;
using FendaTor.Regions;
using FendaTor.ViewModel;

namespace FendaTor.Utils;

public static class WorldCoordinateNormalizer
{
    /// <summary>
    /// Any format not named in the switch throws NotSupportedException. For Gerber or Excellon, the
    /// returned object is the source itself, so changes made to the result also change the input.
    /// </summary>
    public static BoardViewModel Normalize(
        BoardViewModel source,
        ImportFormat format)
    {
        return format switch
        {
            ImportFormat.KiCad =>
                NormalizeKiCad(source),

            ImportFormat.Gerber or ImportFormat.Excellon =>
                Clone(source),

            _ => throw new NotSupportedException(
                $"Unsupported format: {format}")
        };
    }

    private static BoardViewModel NormalizeKiCad(BoardViewModel src)
    {
        float minX = src.MinX;
        float maxX = src.MaxX;
        // Negation swaps which extreme is lower. With MinY = 2 and MaxY = 10, the flipped range is
        // -10 to -2, so the new minimum is -MaxY and the new maximum is -MinY, which keeps min <=
        // max.
        float minY = -src.MaxY;
        float maxY = -src.MinY;

        var pads = src.Pads
            .Select(NormalizePad)
            .ToList();

        // Both drill hole lists are passed through by reference, and their coordinates are not
        // negated here.
        IReadOnlyList<DrillHole> mechanicalDrillHoles = src.MechanicalDrillHoles;
        IReadOnlyList<DrillHole> pthDrillHoles = src.ImportedPthDrillHoles;

        var vias = src.Vias
            .Select(NormalizeVia)
            .ToList();

        var edgeLines = src.EdgeLines
            .Select(NormalizeEdgeLine)
            .ToList();

        var edgeArcs = src.EdgeArcs
            .Select(NormalizeEdgeArc)
            .ToList();

        var edgeCurves = src.EdgeCurves
            .Select(NormalizeEdgeCurve)
            .ToList();

        var edgeCircles = src.EdgeCircles
            .Select(NormalizeEdgeCircle)
            .ToList();

        var tracesStraight = src.Segments
            .Select(NormalizeSegment)
            .ToList();

        var tracesArced = src.ArcSegments
            .Select(NormalizeArcSegment)
            .ToList();

        var zones = src.Zones
            .Select(NormalizeZone)
            .ToList();

        SilkscreenArtwork silkscreen = NormalizeSilkscreen(src.Silkscreen);

        return new BoardViewModel(
            minX,
            minY,
            maxX,
            maxY,
            src.BoardThickness,
            pads,
            mechanicalDrillHoles,
            pthDrillHoles,
            vias,
            edgeLines,
            edgeArcs,
            edgeCurves,
            edgeCircles,
            tracesStraight,
            tracesArced,
            zones,
            silkscreen);
    }

    /// <summary>
    /// Returns the same instance rather than a copy, so the caller shares every list with the
    /// source model.
    /// </summary>
    private static BoardViewModel Clone(BoardViewModel src)
    {
        return src;
    }

    // ======================================
    // POINT MAP
    // ======================================

    private static Pad NormalizePad(Pad p)
    {
        // Builds a new pad instead of mutating p, so the source model keeps its original
        // coordinates. Rotation is negated because flipping the Y axis reverses the sense of
        // angles: a pad at 30 degrees becomes -30.
        return new Pad
        {
            Name = p.Name,
            X = p.X,
            Y = -p.Y,
            RotationDeg = -p.RotationDeg,
            SizeX = p.SizeX,
            SizeY = p.SizeY,
            Drill = p.Drill,
            Layer = p.Layer,
            Net = p.Net,
            Shape = p.Shape,
            RoundRectRatio = p.RoundRectRatio,
            RectDeltaX = p.RectDeltaX,
            RectDeltaY = p.RectDeltaY
        };
    }

    private static Via NormalizeVia(Via v)
    {
        // Drill and size are copied unchanged, because a mirror preserves lengths.
        return new Via
        {
            X = v.X,
            Y = -v.Y,
            Drill = v.Drill,
            Size = v.Size,
            Net = v.Net
        };
    }

    // ======================================
    // VECTOR MAP
    // ======================================

    private static Vector2 Normalize(Vector2 v)
        => new Vector2(v.X, -v.Y);

    // ======================================
    // GEOMETRY
    // ======================================

    private static Segment NormalizeSegment(Segment s)
    {
        // Both endpoints go through the private Vector2 overload of Normalize, which is distinct
        // from the public method by its parameter type; width and layer are copied as is.
        return new Segment(
            Normalize(s.Start),
            Normalize(s.End),
            s.Width,
            s.Layer
        );
    }

    private static ArcSegment NormalizeArcSegment(ArcSegment a)
    {
        // Start, mid and end are all flipped. Because the arc is defined by three points, it still
        // passes through the mirrored image of its original middle, and its sweep direction
        // reverses without any extra handling.
        return new ArcSegment(
            a.SX, -a.SY,
            a.MX, -a.MY,
            a.EX, -a.EY,
            a.Width,
            a.Layer,
            a.Net
        );
    }

    private static EdgeLine NormalizeEdgeLine(EdgeLine l)
    {
        return new EdgeLine(
            l.X1, -l.Y1,
            l.X2, -l.Y2
        );
    }

    private static EdgeArc NormalizeEdgeArc(EdgeArc a)
    {
        return new EdgeArc(
            a.SX, -a.SY,
            a.MX, -a.MY,
            a.EX, -a.EY
        );
    }

    private static EdgeCurve NormalizeEdgeCurve(EdgeCurve c)
    {
        // Capacity is preset from the source count, and point order is kept, so the curve is
        // traced in the same sequence.
        var points = new List<(double X, double Y)>(c.Points.Count);

        foreach (var (x, y) in c.Points)
            points.Add((x, -y));

        return new EdgeCurve(points);
    }

    private static EdgeCircle NormalizeEdgeCircle(EdgeCircle c)
    {
        // The radius is copied as is, since only the centre moves under the flip.
        return new EdgeCircle(c.CX, -c.CY, c.Radius);
    }

    private static SilkscreenArtwork NormalizeSilkscreen(SilkscreenArtwork source)
    {
        // Front and back primitives are mapped in separate loops, so each primitive stays on its
        // original side. The new artwork is filled through Add rather than by sharing the source
        // collections.
        var normalized = new SilkscreenArtwork();

        foreach (var primitive in source.Front)
            normalized.Add(SilkscreenSide.Front, NormalizeSilkscreenPrimitive(primitive));

        foreach (var primitive in source.Back)
            normalized.Add(SilkscreenSide.Back, NormalizeSilkscreenPrimitive(primitive));

        return normalized;
    }

    private static SilkscreenPrimitive NormalizeSilkscreenPrimitive(SilkscreenPrimitive primitive)
    {
        // Each known primitive type is rebuilt with its Y values negated, while widths, fill flags
        // and text metrics are copied. Text rotation is negated in the same way as pad rotation,
        // and the Mirrored flag is kept as it was. An unlisted primitive type throws
        // NotSupportedException, which aborts normalization of the whole board.
        return primitive switch
        {
            SilkscreenLine line => new SilkscreenLine(line.X1, -line.Y1, line.X2, -line.Y2, line.Width),
            SilkscreenArc arc => new SilkscreenArc(arc.SX, -arc.SY, arc.MX, -arc.MY, arc.EX, -arc.EY, arc.Width),
            SilkscreenCircle circle => new SilkscreenCircle(circle.CX, -circle.CY, circle.Radius, circle.Width, circle.Filled),
            SilkscreenRectangle rectangle => new SilkscreenRectangle(
                rectangle.Corners.Select(point => (point.Item1, -point.Item2)),
                rectangle.Width,
                rectangle.Filled),
            SilkscreenPolygon polygon => new SilkscreenPolygon(
                polygon.Points.Select(point => (point.Item1, -point.Item2)),
                polygon.Width,
                polygon.Filled),
            SilkscreenCurve curve => new SilkscreenCurve(
                curve.Points.Select(point => (point.Item1, -point.Item2)),
                curve.Width),
            SilkscreenText text => new SilkscreenText(
                text.Text,
                text.X,
                -text.Y,
                -text.RotationDeg,
                text.SizeX,
                text.SizeY,
                text.Thickness,
                text.HorizontalAlignment,
                text.VerticalAlignment,
                text.Mirrored,
                text.Bold,
                text.Italic),
            _ => throw new NotSupportedException($"Unsupported silkscreen primitive: {primitive.GetType().Name}")
        };
    }

    // ======================================
    // ZONE
    // ======================================

    private static Zone NormalizeZone(Zone z)
    {
        // The outline is copied point by point into a new list, so the returned zone does not
        // share it with z.
        var poly = new List<Vector2>(z.Polygon.Count);

        foreach (var p in z.Polygon)
            poly.Add(new Vector2(p.X, -p.Y));

        // Each filled island gets its own new list. When FilledPolygons is empty, the result is an
        // empty list rather than null.
        var filled = new List<List<Vector2>>();

        foreach (var f in z.FilledPolygons)
        {
            var fp = new List<Vector2>(f.Count);

            foreach (var p in f)
                fp.Add(new Vector2(p.X, -p.Y));

            filled.Add(fp);
        }

        // Net, layer, identifier, clearance and thermal settings are copied unchanged, because the
        // flip does not affect them.
        return new Zone
        {
            Net = z.Net,
            NetName = z.NetName,
            Layer = z.Layer,
            Uuid = z.Uuid,
            Clearance = z.Clearance,
            MinThickness = z.MinThickness,
            ThermalGap = z.ThermalGap,
            ThermalBridgeWidth = z.ThermalBridgeWidth,
            Polygon = poly,
            FilledPolygons = filled
        };
    }
}
