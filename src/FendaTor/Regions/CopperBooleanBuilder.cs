/*
 * Turns a copper region's tracks, arcs, pads and vias into merged copper surface polygons. Tracks
 * are chained into paths and split into runs of equal width. Each run's centre line is flattened
 * through a GDI+ GraphicsPath and widened with Clipper2 into one outline, while pad and via
 * outlines come from their own builders. All outlines are given the same winding and unioned with
 * Clipper2 at a scale of 1,000, and the resulting polygons replace the region's surfaces.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Clipper2Lib;
using FendaTor.Geometry;

namespace FendaTor.Regions;

public static class CopperBooleanBuilder
{
    /// <summary>
    /// Union coordinates are multiplied by 1,000 and cast to long, which truncates toward zero, so
    /// 1.2345 becomes 1234 and detail below 0.001 is dropped.
    /// </summary>
    private const double CLIP_SCALE = 1000.0;

    public static void BuildSurfaces(CopperRegion region)
    {
        if (region == null)
        {
            return;
        }

        var outlines = BuildOutlines(region);
        // When no outlines are built or the union yields nothing, the method returns before
        // Surfaces is cleared, so existing surfaces stay.
        if (outlines == null || outlines.Count == 0)
        {
            return;
        }

        var mergedOutlines = DebugBooleanUnion(outlines);
        if (mergedOutlines == null || mergedOutlines.Count == 0)
        {
            return;
        }

        region.Surfaces.Clear();

        var surfaceIndex = 0;
        foreach (var outline in mergedOutlines)
        {
            if (outline.Count < 3)
            {
                continue;
            }

            // Each surface id combines the region's hash code with a counter that only advances
            // for outlines that are kept, so ids run 0, 1, 2 without gaps.
            var surface = new CopperSurface($"{region.GetHashCode()}_{surfaceIndex++}", outline, null);
            region.Surfaces.Add(surface);
        }
    }

    public static List<List<(double X, double Y)>> BuildOutlines(CopperRegion region)
    {
        var outlines = new List<List<(double X, double Y)>>();

        var allPaths = BraleTiaBuilder.BuildPaths(region);
        foreach (var path in allPaths)
        {
            foreach (var subPath in SplitByWidth(path))
            {
                var width = GetPathWidth(subPath);
                var poly = BuildStrokeOutlineWithGdi(subPath, width);
                // Minimum point counts differ by source: strokes need 4, pads 3 and vias 8, and
                // shorter outlines are left out of the union.
                if (poly != null && poly.Count >= 4)
                {
                    outlines.Add(poly);
                }
            }
        }

        foreach (var pad in region.Pads)
        {
            var poly = PadPolygonBuilder.BuildPadOutline(pad);
            if (poly != null && poly.Count >= 3)
            {
                outlines.Add(poly);
            }
        }

        foreach (var via in region.Vias)
        {
            var poly = ViaPolygonBuilder.BuildViaOutline(via);
            if (poly != null && poly.Count >= 8)
            {
                outlines.Add(poly);
            }
        }

        return outlines;
    }

    private static double GetPathWidth(BraleTia path)
    {
        // Runs from SplitByWidth hold one width within 1e-6, so the first primitive's width stands
        // for the whole run; 0.2 is used only when the path holds neither kind.
        foreach (var p in path.Primitives)
        {
            if (p is Segment seg)
            {
                return seg.Width;
            }
            if (p is ArcSegment arc)
            {
                return arc.Width;
            }
        }
        return 0.2;
    }

    private static List<(double X, double Y)>? BuildStrokeOutlineWithGdi(BraleTia path, double width)
    {
        using var gp = new GraphicsPath();

        foreach (var prim in path.Primitives)
        {
            if (prim is Segment s)
            {
                // Coordinates are scaled by 10 into float for GDI+ and divided by 10 after
                // flattening, so the flattening tolerance, which applies in path units, is finer
                // in board units.
                gp.AddLine((float)(s.Start.X * 10), (float)(s.Start.Y * 10), (float)(s.End.X * 10), (float)(s.End.Y * 10));
            }
            else if (prim is ArcSegment aseg)
            {
                var diameter = (float)(aseg.Radius * 2 * 10);
                // AddArc takes the square bounding the full circle: centre (5, 5) with radius 1
                // gives corner (40, 40) and side 20 in scaled units, with start and sweep in
                // degrees.
                var rect = new RectangleF((float)((aseg.CX - aseg.Radius) * 10), (float)((aseg.CY - aseg.Radius) * 10), diameter, diameter);
                gp.AddArc(rect, (float)aseg.StartAngleDeg, (float)aseg.SweepAngleDeg);
            }
        }

        // GraphicsPath.Widen does nothing under Mono's libgdiplus, which would leave every track
        // as its bare centre line. The flattened centre line is offset by half the width with
        // Clipper2 instead, with round joins and caps as the pen had.
        // Flatten turns the arcs into line segments, so PathPoints are the centre line itself.
        gp.Flatten();

        var gdiPts = gp.PathPoints;
        if (gdiPts == null || gdiPts.Length < 2)
        {
            return null;
        }

        var centreLine = new PathD(gdiPts.Length);
        foreach (var p in gdiPts)
        {
            centreLine.Add(new PointD(p.X / 10.0, p.Y / 10.0));
        }

        // The centre line is an open path with round ends, offset by half the width on each side,
        // so a 0.25 track spans 0.125 either way; results keep 4 decimals.
        var widened = Clipper.InflatePaths(new PathsD { centreLine }, width / 2.0, JoinType.Round, EndType.Round, 2.0, 4);

        // A track that closes on itself also gives an inner hole; the outer outline is the one
        // with the largest area.
        var outline = widened.OrderByDescending(candidate => Math.Abs(Clipper.Area(candidate))).FirstOrDefault();

        if (outline == null || outline.Count < 3)
        {
            return null;
        }

        var result = new List<(double X, double Y)>(outline.Count);
        foreach (var p in outline)
        {
            result.Add((p.x, p.y));
        }

        return result;
    }

    private static IEnumerable<BraleTia> SplitByWidth(BraleTia path)
    {
        var subPaths = new List<BraleTia>();
        BraleTia? current = null;
        double? currentWidth = null;

        foreach (var prim in path.Primitives)
        {
            // Primitives of any other type count as width 0, so they split off into a run of their
            // own.
            double width = prim is Segment seg ? seg.Width
                        : prim is ArcSegment arc ? arc.Width
                        : 0f;

            // A new run starts whenever the width changes by more than 1e-6: widths 0.2, 0.2, 0.3,
            // 0.2 give three runs, kept in path order.
            if (current == null || Math.Abs(width - currentWidth!.Value) > 1e-6)
            {
                current = new BraleTia(path.Layer);
                subPaths.Add(current);
                currentWidth = width;
            }

            current.Primitives.Add(prim);
        }

        return subPaths;
    }

    private static List<List<(double X, double Y)>> BooleanUnion(List<List<(double X, double Y)>> outlines)
    {
        if (outlines == null || outlines.Count == 0)
        {
            return new List<List<(double X, double Y)>>();
        }

        var subjects = new Paths64();

        foreach (var polygon in outlines)
        {
            if (polygon.Count < 3)
            {
                continue;
            }

            // Each polygon is cleaned and turned counter-clockwise before scaling, so that under
            // the NonZero rule overlapping copper adds up instead of opposite windings cancelling
            // to an empty area.
            var cleaned = SanitizePolygon(polygon);

            var path = new Path64(cleaned.Count);
            foreach (var p in cleaned)
            {
                path.Add(ToClip(p));
            }
            subjects.Add(path);
        }

        var clipper = new Clipper64();
        clipper.AddSubject(subjects);

        var solution = new Paths64();
        clipper.Execute(ClipType.Union, FillRule.NonZero, solution);

        var result = new List<List<(double X, double Y)>>();
        foreach (var path in solution)
        {
            if (path.Count < 3)
            {
                continue;
            }

            var poly = new List<(double X, double Y)>(path.Count);
            foreach (var p in path)
            {
                poly.Add((p.X / CLIP_SCALE, p.Y / CLIP_SCALE));
            }
            result.Add(poly);
        }

        return result;
    }

    private static Point64 ToClip((double X, double Y) p)
        => new((long)(p.X * CLIP_SCALE), (long)(p.Y * CLIP_SCALE));

    /// <summary>
    /// This is the public entry to BooleanUnion, and it is the one BuildSurfaces calls.
    /// </summary>
    public static List<List<(double X, double Y)>> DebugBooleanUnion(List<List<(double X, double Y)>> outlines) => BooleanUnion(outlines);

    private static List<(double X, double Y)> SanitizePolygon(List<(double X, double Y)> poly)
    {
        if (poly == null || poly.Count < 3)
        {
            return poly!;
        }

        var output = new List<(double X, double Y)>();
        foreach (var pt in poly)
        {
            if (output.Count == 0)
            {
                output.Add(pt);
                continue;
            }
            var last = output[^1];
            // Consecutive points closer than 1e-6 on both axes are collapsed, and a last point
            // equal to the first is dropped so the ring is not closed twice.
            if (Math.Abs(pt.X - last.X) > 1e-6 || Math.Abs(pt.Y - last.Y) > 1e-6)
            {
                output.Add(pt);
            }
        }
        if (output.Count > 2)
        {
            var first = output[0];
            var lastPt = output[^1];
            if (Math.Abs(first.X - lastPt.X) < 1e-6 && Math.Abs(first.Y - lastPt.Y) < 1e-6)
            {
                output.RemoveAt(output.Count - 1);
            }
        }

        if (IsClockwise(output))
        {
            output.Reverse();
        }

        return output;
    }

    private static bool IsClockwise(List<(double X, double Y)> poly)
    {
        double sum = 0;
        for (int i = 0; i < poly.Count; i++)
        {
            var a = poly[i];
            var b = poly[(i + 1) % poly.Count];
            // Each edge adds (x2 - x1)(y2 + y1), which sums to minus twice the signed area; for
            // (0,0), (0,1), (1,1), (1,0) the sum is 2, so with Y up that order is clockwise.
            sum += (b.X - a.X) * (b.Y + a.Y);
        }
        return sum > 0;
    }
}
