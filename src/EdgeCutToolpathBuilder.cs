/*
 * Turns board outlines into closed cut loops for a tool of the given diameter. When isHole is
 * false, only the first region is cut, as the outer loop offset by cutSide; when true, every
 * region is treated as an inner cut, checked against the tool size and shrunk by the tool radius.
 * Each offset goes through Clipper2 in integer units, keeps the largest resulting polygon and is
 * closed before being wrapped in the returned toolpath.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FendaTor.Cam.Toolpaths;
using FendaTor.Regions;
using FendaTor.Core.Settings;

public static class EdgeCutToolpathBuilder
{
    /// <summary>
    /// Converts coordinates to Clipper2 integer units, so positions are kept to 1/1000 of a unit:
    /// 1.2345 becomes 1235.
    /// </summary>
    const double SCALE = 1000.0;


    public static FendaTor.Cam.Toolpaths.EdgeCutToolpath Build(
        IReadOnlyList<BoardRegion> regions,
        double toolDiameter,
        CutSide cutSide,
        bool isHole)
    {
        // An empty list throws the same exception as null.
        if (regions == null || regions.Count == 0)
            throw new ArgumentNullException(nameof(regions));

        double r = toolDiameter / 2.0;

        var result = new List<FendaTor.Cam.Toolpaths.EdgeCutLoop>();

        // ------------------------------------------------------------
        // First region is always the outer cut
        // ------------------------------------------------------------
        for (int i = 0; i < regions.Count; i++)
        {
            // With isHole set, even index 0 is not outer, so the loop never mixes outer and inner
            // loops in one call.
            bool isOuter = (i == 0) && !isHole;


            // Skip inner cuts if not wanted
            if (!isOuter && !isHole)
                continue;

            var region = regions[i];
            double offset;

            if (isOuter)
            {
                switch (cutSide)
                {
                    case CutSide.Center: offset = 0.0; break;
                    // For a tool of diameter 2, r is 1, so the outline grows by 1 and the tool
                    // edge runs along the board edge.
                    case CutSide.Outside: offset = r; break;
                    case CutSide.Inside: offset = -r; break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(cutSide));
                }
            }
            else
            {
                ValidateInnerRegion(region, toolDiameter);
                // Inner cuts are always inside + half diameter
                offset = -r;
            }

            // Offset the outline
            var offsetPath = OffsetRegion(region, offset);

            result.Add(new FendaTor.Cam.Toolpaths.EdgeCutLoop(offsetPath, isOuter));
        }
        // No gaps are computed here; the toolpath always starts with an empty gap list.
        List<EdgeGap> Tabs = new List<EdgeGap>();

        return new FendaTor.Cam.Toolpaths.EdgeCutToolpath(result, Tabs, toolDiameter);


    }

    private static List<(double X, double Y)> OffsetRegion(BoardRegion region, double offset)
    {
        var path = new Clipper2Lib.Path64(region.Outline.Count);
        foreach ((double x, double y) in region.Outline)
        {
            path.Add(new Clipper2Lib.Point64(
                (long)Math.Round(x * SCALE),
                (long)Math.Round(y * SCALE)
            ));
        }

        // The first constructor argument sets the miter limit to 2.0, which matters because joins
        // below are Miter.
        var co = new Clipper2Lib.ClipperOffset(
        2.0,
        0.0,
        false,
        false);

        co.AddPath(path, Clipper2Lib.JoinType.Miter, Clipper2Lib.EndType.Polygon);

        var solution = new Clipper2Lib.Paths64();
        // A positive delta grows the polygon and a negative one shrinks it; the delta is scaled to
        // match the integer points.
        co.Execute(offset * SCALE, solution);

        if (solution.Count == 0)
            throw new InvalidOperationException("Invalid calculations. Your cutting tool diameter is probably too large, so none of the inner cuts can be calculated.");

        // A shrink can split the outline into several pieces; only the largest one is cut.
        var inner = GetLargestPath(solution);

        var result = new List<(double X, double Y)>(inner.Count);
        foreach (var p in inner)
            result.Add((p.X / SCALE, p.Y / SCALE));

        EnsureClosed(result);
        return result;
    }

    private static void ValidateInnerRegion(BoardRegion region, double toolDiameter)
    {
        double minX = region.Outline.Min(p => p.X);
        double maxX = region.Outline.Max(p => p.X);
        double minY = region.Outline.Min(p => p.Y);
        double maxY = region.Outline.Max(p => p.Y);

        double width = maxX - minX;
        double height = maxY - minY;

        // Checks only the bounding box: a 1.5 by 5 region with a 2 diameter tool throws.
        if (width < toolDiameter || height < toolDiameter)
        {
            // This is an error the USER must fix
            throw new InvalidOperationException(
                "The flute is too big for this PCB inner cut. Either increase the cut feature or use another flute.");
        }
    }




    private static Clipper2Lib.Path64 GetLargestPath(Clipper2Lib.Paths64 paths)
    {
        var best = paths[0];
        // Absolute area is used because the sign depends on winding; on equal areas the earlier
        // path wins.
        double bestArea = Math.Abs(Clipper2Lib.Clipper.Area(paths[0]));

        for (int i = 1; i < paths.Count; i++)
        {
            double area = Math.Abs(Clipper2Lib.Clipper.Area(paths[i]));
            if (area > bestArea)
            {
                best = paths[i];
                bestArea = area;
            }
        }

        return best;
    }

    private static void EnsureClosed(List<(double X, double Y)> pts)
    {
        if (pts.Count < 2)
            return;

        var first = pts[0];
        var last = pts[^1];

        // A point is appended only when the ends differ by more than 1e-9, so an already closed
        // loop is left as is.
        if (Math.Abs(first.X - last.X) > 1e-9 ||
            Math.Abs(first.Y - last.Y) > 1e-9)
        {
            pts.Add(first);
        }
    }
}
