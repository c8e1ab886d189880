/*
 * Turns each side's silkscreen primitives into filled outline surfaces with holes. Every primitive
 * is first converted to integer Clipper paths: strokes are widened by offsetting their centre
 * lines, filled shapes pass through as single polygons, and text is traced as glyph contours from
 * a GDI+ path. Each primitive's paths are unioned on their own, then all results for a side are
 * unioned again under nonzero fill. The resulting tree is walked into surfaces, which are written
 * into every region of that side, replacing whatever those regions held before.
 */
using Clipper2Lib;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Numerics;
using FendaTor.Geometry.Silkscreen;
using FendaTor.ViewModel;

namespace FendaTor.Regions;

/// <summary>
/// Builds Gerber-style silkscreen surfaces by drawing primitives (with their
/// stroke widths) into polygon regions, merging them with Clipper2 boolean
/// unions, and filling strokes under the nonzero fill rule.
/// </summary>
public static class SilkscreenBooleanBuilder
{
    /// <summary>
    /// Clipper works on integer coordinates, so millimetre values are multiplied by this and
    /// rounded, e.g. 1.23456 mm becomes 12346 units.
    /// </summary>
    private const double ClipperScale = 10000d;
    /// <summary>
    /// Upper bound on the length that sets how many segments approximate arcs, circles and Bézier
    /// curves.
    /// </summary>
    private const double MaximumCurveStepMillimeters = 0.1;

    /// <summary>
    /// The front side is built from regions.Top and the back from regions.Bottom, with surface ids
    /// prefixed F.Cu and B.Cu respectively.
    /// </summary>
    public static SilkscreenSurfaceSet BuildSurfaces(SilkscreenRegionSet regions)
    {
        ArgumentNullException.ThrowIfNull(regions);

        var surfaces = new SilkscreenSurfaceSet();
        surfaces.Top.AddRange(BuildLayer(regions.Top, "F.Cu"));
        surfaces.Bottom.AddRange(BuildLayer(regions.Bottom, "B.Cu"));
        return surfaces;
    }

    private static IReadOnlyList<SilkscreenSurface> BuildLayer(
        IReadOnlyList<SilkscreenRegion> regions,
        string layer)
    {
        // Surfaces are cleared first so a rebuild replaces rather than appends. This also leaves
        // the regions empty when no primitive yields coverage, because the early return below
        // skips the refill.
        foreach (SilkscreenRegion region in regions)
        {
            region.Surfaces.Clear();
        }

        // Draw every primitive into one coverage path set.
        var coverage = new Paths64();
        foreach (SilkscreenRegion region in regions)
        {
            foreach (SilkscreenPrimitive primitive in region.Primitives)
            {
                Paths64 primitivePaths = BuildPrimitivePaths(primitive);
                // Primitives with no usable geometry are skipped, such as those with too few
                // distinct points, a non-positive width or empty text.
                if (primitivePaths.Count == 0)
                {
                    continue;
                }

                // Each primitive reduces to its own coverage (union, nonzero for
                // text glyph outlines, even-odd otherwise) before joining the layer
                // coverage, so overlapping strokes
                // from different primitives cannot cancel each other out.
                var primitiveTree = new PolyTree64();
                var unionClipper = new Clipper64();
                unionClipper.AddSubject(primitivePaths);
                unionClipper.Execute(
                    ClipType.Union,
                    primitive is SilkscreenText ? FillRule.NonZero : FillRule.EvenOdd,
                    primitiveTree);
                // The union's tree is flattened back to plain paths, outer and hole contours
                // together, and appended to the side's coverage.
                coverage.AddRange(Clipper.PolyTreeToPaths64(primitiveTree));
            }
        }

        // No primitive on this side produced geometry, so no surfaces are built.
        if (coverage.Count == 0)
        {
            return Array.Empty<SilkscreenSurface>();
        }

        // Fill strokes — including their sub-0.1 mm arc and text-segment
        // overlaps — while preserving interior holes in the accessible API.
        var tree = new PolyTree64();
        var clipper = new Clipper64();
        clipper.AddSubject(coverage);
        clipper.Execute(ClipType.Union, FillRule.NonZero, tree);

        // Surface ids are numbered in tree-walk order, e.g. the third outer contour on the front
        // becomes F.Cu_silkscreen_2.
        List<SilkscreenSurface> surfaces = ToSurfaces(tree, layer);

        // Every region on the side receives the same full list of surfaces, not just the surfaces
        // drawn from its own primitives.
        foreach (SilkscreenRegion region in regions)
        {
            region.Surfaces.AddRange(surfaces);
        }

        return surfaces;
    }

    private static Paths64 BuildPrimitivePaths(SilkscreenPrimitive primitive)
    {
        // Lines, arcs and curves are stroked as open paths. Circles, rectangles and polygons are
        // filled when marked Filled, and otherwise stroked as closed rings. A polygon outline with
        // fewer than three points is stroked open, and any other primitive type yields no paths.
        return primitive switch
        {
            SilkscreenLine line => BuildStroke(
                new[] { line.Start, line.End },
                false,
                line.Width),
            SilkscreenArc arc => BuildStroke(BuildArcPoints(arc), false, arc.Width),
            SilkscreenCircle circle => circle.Filled
                ? BuildFilledPath(BuildCirclePoints(circle))
                : BuildStroke(BuildCirclePoints(circle), true, circle.Width),
            SilkscreenRectangle rectangle => rectangle.Filled
                ? BuildFilledPath(rectangle.Corners)
                : BuildStroke(rectangle.Corners, true, rectangle.Width),
            SilkscreenPolygon polygon => polygon.Filled
                ? BuildFilledPath(polygon.Points)
                : BuildStroke(polygon.Points, polygon.Points.Count >= 3, polygon.Width),
            SilkscreenCurve curve => BuildStroke(
                BuildCurvePoints(curve),
                false,
                curve.Width),
            SilkscreenText text => BuildTextPaths(text),
            _ => new Paths64()
        };
    }

    private static Paths64 BuildStroke(
        IEnumerable<(double X, double Y)> points,
        bool closed,
        double width)
    {
        Path64 path = ToPath64(points);
        // A stroke needs at least two distinct finite points and a finite positive width. Anything
        // else yields no paths.
        if (path.Count < 2 || !double.IsFinite(width) || width <= 0d)
        {
            return new Paths64();
        }

        var offset = new ClipperOffset(2d, 0d);
        // Closed inputs are offset as rings, giving a band on both sides of the outline. Open
        // inputs get round end caps, so a single segment becomes a stadium shape.
        offset.AddPath(
            path,
            JoinType.Round,
            closed ? EndType.Joined : EndType.Round);

        var strokes = new Paths64();
        // The offset is half the width in Clipper units, e.g. a 0.15 mm line grows by 750 units on
        // each side, for 1500 units (0.15 mm) in total.
        offset.Execute(width * ClipperScale / 2d, strokes);
        return strokes;
    }

    private static Paths64 BuildFilledPath(
        IEnumerable<(double X, double Y)> points)
    {
        Path64 path = ToPath64(points);
        // A filled shape needs at least three distinct points after scaling. It is added as one
        // polygon, and the per-primitive union then applies even-odd fill to it.
        return path.Count < 3 ? new Paths64() : new Paths64 { path };
    }

    private static Paths64 BuildTextPaths(SilkscreenText text)
    {
        var paths = new Paths64();
        // Empty text or a non-positive size in either axis yields no glyphs.
        if (string.IsNullOrEmpty(text.Text) || text.SizeX <= 0d || text.SizeY <= 0d)
        {
            return paths;
        }

        using var path = new GraphicsPath();
        using StringFormat format = CreateTextFormat(text);
        FontStyle style = FontStyle.Regular;
        if (text.Bold)
        {
            style |= FontStyle.Bold;
        }

        if (text.Italic)
        {
            style |= FontStyle.Italic;
        }

        // Glyphs are laid out in the generic sans-serif family with their origin at (0,0). The
        // format's alignment sets where the text block sits relative to that origin.
        path.AddString(
            text.Text,
            FontFamily.GenericSansSerif,
            (int)style,
            (float)text.SizeY * 100f,
            PointF.Empty,
            format);
        // Mono's libgdiplus rounds glyph advances to whole path units, which at a 1 mm em runs the
        // letters together; the string is laid out at 100 times the size and scaled back.
        using (var unscale = new Matrix(0.01f, 0f, 0f, 0.01f, 0f, 0f)) path.Transform(unscale);
        // Flattening leaves only straight segments, at a flatness of 0.03 in the text's units, so
        // every path point can be used directly as a contour vertex.
        path.Flatten(null, 0.03f);

        // SizeX acts as a horizontal stretch of the SizeY-based layout, e.g. SizeX 1.5 with SizeY
        // 1 widens glyphs by 1.5. Mirrored text negates the factor to flip it about the origin.
        double horizontalScale = (text.SizeX / text.SizeY) * (text.Mirrored ? -1d : 1d);
        double radians = text.RotationDeg * Math.PI / 180d;
        double cosine = Math.Cos(radians);
        double sine = Math.Sin(radians);
        PointF[] points = path.PathPoints;
        byte[] types = path.PathTypes;

        var contour = new List<(double X, double Y)>();
        for (int i = 0; i < points.Length; i++)
        {
            // A Start point opens a new contour, so the contour collected so far is flushed first.
            if ((byte)(types[i] & (byte)PathPointType.PathTypeMask) ==
                (byte)PathPointType.Start)
            {
                AddContour(paths, contour);
                contour = new List<(double X, double Y)>();
            }

            double x = points[i].X * horizontalScale;
            // Y is negated to flip the GDI+ downward y axis. The point is then rotated by
            // RotationDeg about the origin and moved to the text anchor.
            double y = -points[i].Y;
            contour.Add((
                X: text.X + (x * cosine) - (y * sine),
                Y: text.Y + (x * sine) + (y * cosine)));

            // A CloseSubpath flag ends the current contour at this point.
            if ((types[i] & (byte)PathPointType.CloseSubpath) != 0)
            {
                AddContour(paths, contour);
                contour = new List<(double X, double Y)>();
            }
        }

        // Flushes the last contour when the path does not end with a close flag. An empty list is
        // dropped by AddContour's size check.
        AddContour(paths, contour);
        return paths;
    }

    /// <summary>
    /// Maps the text alignment onto GDI+ near, far and center. Any value other than Left/Right or
    /// Top/Bottom falls back to center.
    /// </summary>
    private static StringFormat CreateTextFormat(SilkscreenText text)
    {
        return new StringFormat
        {
            Alignment = text.HorizontalAlignment switch
            {
                SilkscreenTextHorizontalAlignment.Left => StringAlignment.Near,
                SilkscreenTextHorizontalAlignment.Right => StringAlignment.Far,
                _ => StringAlignment.Center
            },
            LineAlignment = text.VerticalAlignment switch
            {
                SilkscreenTextVerticalAlignment.Top => StringAlignment.Near,
                SilkscreenTextVerticalAlignment.Bottom => StringAlignment.Far,
                _ => StringAlignment.Center
            }
        };
    }

    private static void AddContour(
        Paths64 contours,
        IReadOnlyList<(double X, double Y)> points)
    {
        Path64 contour = ToPath64(points);
        // Contours with fewer than three distinct points after scaling cannot enclose area and are
        // dropped.
        if (contour.Count >= 3)
        {
            contours.Add(contour);
        }
    }

    private static IReadOnlyList<(double X, double Y)> BuildArcPoints(SilkscreenArc arc)
    {
        if (!double.IsFinite(arc.Radius) || arc.Radius <= 0d)
        {
            return Array.Empty<(double X, double Y)>();
        }

        // The segment count follows arc length, e.g. a 90° arc of radius 1 mm is about 1.571 mm
        // long, giving 16 segments and 17 points. At least two segments are always used.
        double arcLength = Math.Abs(arc.SweepAngleDeg) * Math.PI / 180d * arc.Radius;
        int segments = Math.Max(2, (int)Math.Ceiling(arcLength / MaximumCurveStepMillimeters));
        var points = new List<(double X, double Y)>(segments + 1);
        for (int index = 0; index <= segments; index++)
        {
            // Angles step from StartAngleDeg by a signed fraction of the sweep, so a negative
            // SweepAngleDeg walks in the opposite direction.
            double angle = (arc.StartAngleDeg +
                (arc.SweepAngleDeg * index / segments)) * Math.PI / 180d;
            points.Add((
                X: arc.CX + (Math.Cos(angle) * arc.Radius),
                Y: arc.CY + (Math.Sin(angle) * arc.Radius)));
        }

        return points;
    }

    private static IReadOnlyList<(double X, double Y)> BuildCirclePoints(SilkscreenCircle circle)
    {
        if (!double.IsFinite(circle.Radius) || circle.Radius <= 0d)
        {
            return Array.Empty<(double X, double Y)>();
        }

        // Uses one point per 0.1 mm of circumference with a floor of 12, e.g. radius 0.5 mm gives
        // ceil(31.4) = 32 points.
        int segments = Math.Max(
            12,
            (int)Math.Ceiling((2d * Math.PI * circle.Radius) / MaximumCurveStepMillimeters));
        var points = new List<(double X, double Y)>(segments);
        // The first point is not repeated at the end. Closure comes from the fill or from the
        // closed stroke that consumes the list.
        for (int index = 0; index < segments; index++)
        {
            double angle = 2d * Math.PI * index / segments;
            points.Add((
                X: circle.CX + (Math.Cos(angle) * circle.Radius),
                Y: circle.CY + (Math.Sin(angle) * circle.Radius)));
        }

        return points;
    }

    private static IReadOnlyList<(double X, double Y)> BuildCurvePoints(SilkscreenCurve curve)
    {
        // KiCad emits a four-point cubic Bézier followed by 3n additional
        // points. Malformed primitives are non-manufacturing metadata and
        // must not abort the complete-board boolean operation.
        if (curve.Points.Count < 4 || (curve.Points.Count - 1) % 3 != 0)
        {
            return Array.Empty<(double X, double Y)>();
        }

        // The first control point is added once. Each segment then adds only its points for t > 0,
        // so adjoining segments share endpoints without duplicates.
        var points = new List<(double X, double Y)> { curve.Points[0] };

        for (int index = 0; index + 3 < curve.Points.Count; index += 3)
        {
            (double X, double Y) p0 = curve.Points[index];
            (double X, double Y) p1 = curve.Points[index + 1];
            (double X, double Y) p2 = curve.Points[index + 2];
            (double X, double Y) p3 = curve.Points[index + 3];

            double chordLength = Distance(p0, p1) + Distance(p1, p2) + Distance(p2, p3);
            // The control polygon's length is never shorter than the curve, so it sets the step
            // count, e.g. legs totalling 0.85 mm give 9 steps. The floor is 4 steps.
            int segments = Math.Max(4, (int)Math.Ceiling(chordLength / MaximumCurveStepMillimeters));
            for (int step = 1; step <= segments; step++)
            {
                // Each point is the cubic Bernstein form evaluated at t = step/segments.
                double t = step / (double)segments;
                double inverse = 1d - t;
                points.Add((
                    X: (inverse * inverse * inverse * p0.X) +
                       (3d * inverse * inverse * t * p1.X) +
                       (3d * inverse * t * t * p2.X) +
                       (t * t * t * p3.X),
                    Y: (inverse * inverse * inverse * p0.Y) +
                       (3d * inverse * inverse * t * p1.Y) +
                       (3d * inverse * t * t * p2.Y) +
                       (t * t * t * p3.Y)));
            }
        }

        return points;
    }

    private static Path64 ToPath64(IEnumerable<(double X, double Y)> points)
    {
        var path = new Path64();
        foreach ((double X, double Y) point in points)
        {
            // Non-finite coordinates are skipped rather than failing the whole conversion.
            if (!double.IsFinite(point.X) || !double.IsFinite(point.Y))
            {
                continue;
            }

            var scaled = new Point64(
                (long)Math.Round(point.X * ClipperScale),
                (long)Math.Round(point.Y * ClipperScale));
            // Consecutive points that round to the same Clipper point are collapsed into one.
            if (path.Count == 0 || path[^1] != scaled)
            {
                path.Add(scaled);
            }
        }

        // A final vertex equal to the first is dropped, so input that repeats its start does not
        // carry a duplicate vertex.
        if (path.Count > 1 && path[0] == path[^1])
        {
            path.RemoveAt(path.Count - 1);
        }

        return path;
    }

    /// <summary>
    /// Top-level tree children are outer contours. A shared counter numbers the surfaces in the
    /// order they are visited.
    /// </summary>
    private static List<SilkscreenSurface> ToSurfaces(PolyTree64 tree, string layer)
    {
        var result = new List<SilkscreenSurface>();

        int index = 0;
        for (int childIndex = 0; childIndex < tree.Count; childIndex++)
        {
            TraverseTree(tree.Child(childIndex), false, null, result, layer, ref index);
        }

        return result;
    }

    private static void TraverseTree(
        PolyPath64 node,
        bool isHole,
        List<IReadOnlyList<(double X, double Y)>>? currentHoles,
        List<SilkscreenSurface> result,
        string layer,
        ref int index)
    {
        // Nodes with no polygon or fewer than three vertices are skipped, together with their
        // whole subtree.
        Path64? polygon = node.Polygon;
        if (polygon == null || polygon.Count < 3)
        {
            return;
        }

        if (!isHole)
        {
            // The holes list is given to the surface before its children are visited, so hole
            // contours added during the recursion end up in that surface's Holes.
            var holes = new List<IReadOnlyList<(double X, double Y)>>();

            result.Add(new SilkscreenSurface(
                $"{layer}_silkscreen_{index++}",
                FromPath64(polygon),
                holes));

            for (int childIndex = 0; childIndex < node.Count; childIndex++)
            {
                TraverseTree(node.Child(childIndex), true, holes, result, layer, ref index);
            }
        }
        else
        {
            // A hole node adds its contour to the parent's list. Its children are islands inside
            // the hole and become surfaces of their own.
            currentHoles?.Add(FromPath64(polygon));

            for (int childIndex = 0; childIndex < node.Count; childIndex++)
            {
                TraverseTree(node.Child(childIndex), false, null, result, layer, ref index);
            }
        }
    }

    /// <summary>
    /// Dividing by ClipperScale returns the coordinates to millimetres.
    /// </summary>
    private static IReadOnlyList<(double X, double Y)> FromPath64(Path64 path)
    {
        return path.Select(point => (
            X: point.X / ClipperScale,
            Y: point.Y / ClipperScale)).ToList();
    }

    private static double Distance(
        (double X, double Y) first,
        (double X, double Y) second)
    {
        double deltaX = second.X - first.X;
        double deltaY = second.Y - first.Y;
        return Math.Sqrt((deltaX * deltaX) + (deltaY * deltaY));
    }
}
