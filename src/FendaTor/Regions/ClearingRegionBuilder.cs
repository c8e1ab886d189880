/*
 * Computes the parts of a board outline that are free of copper and keep-out areas, as polygons
 * with holes. Inputs are scaled to integer Clipper2 coordinates, cleaned and merged by union. The
 * copper is optionally grown by a clearance, and everything is then subtracted from the board. The
 * resulting tree is walked so that each outer contour becomes a ClearingRegion with its direct
 * child contours as holes, while contours nested inside holes become regions of their own. Regions
 * are then ordered and numbered from 1.
 */
using Clipper2Lib;
using FendaTor.Geometry;

namespace FendaTor.Regions;

public static class ClearingRegionBuilder
{
    /// <summary>
    /// Coordinates are multiplied by this and rounded to integers, so 1.2345678 becomes 1234568 and
    /// detail below one millionth of a unit is lost.
    /// </summary>
    private const double Scale = 1_000_000d;
    /// <summary>
    /// This is the smallest polygon area kept, in squared input units; after scaling it equals
    /// 1,000 squared integer units.
    /// </summary>
    private const double MinimumAreaMm2 = 0.000000001d;

    public static IReadOnlyList<ClearingRegion> Build(PathsD boardSubstrate, IEnumerable<CopperSurface> protectedCopper, double extraCopperClearance = 0d, PathsD? keepOuts = null)
    {
        ArgumentNullException.ThrowIfNull(boardSubstrate);
        ArgumentNullException.ThrowIfNull(protectedCopper);
        if (!double.IsFinite(extraCopperClearance) || extraCopperClearance < 0d)
        {
            throw new ArgumentOutOfRangeException(nameof(extraCopperClearance), "Extra copper clearance must be a finite, non-negative distance.");
        }
        // The board is unioned so that overlapping input contours become one subject; if nothing
        // usable survives conversion, the call throws instead of returning no regions.
        var board = Normalize(ToPaths64(boardSubstrate));
        if (board.Count == 0)
        {
            throw new InvalidOperationException("Non-copper clearing requires a valid closed board contour.");
        }

        // Outlines and holes of every surface go into one flat list before the union, so how a
        // hole combines depends on its winding under the NonZero rule.
        var protectedPaths = Normalize(ToPaths64(protectedCopper));
        if (extraCopperClearance > 0d && protectedPaths.Count > 0)
        {
            // The clearance grows every protected polygon outward with round corners, so a
            // clearance of 0.2 keeps each region at least that far from copper.
            protectedPaths = Offset(protectedPaths, extraCopperClearance);
        }

        var clearedPaths = new Paths64();
        clearedPaths.AddRange(protectedPaths);
        // Keep-outs are merged with the copper in a second union only when present; otherwise
        // protectedPaths has already been unioned.
        if (keepOuts is not null && keepOuts.Count > 0)
        {
            clearedPaths.AddRange(ToPaths64(keepOuts));
            clearedPaths = Normalize(clearedPaths);
        }

        // Regions are ordered by highest top edge first, then leftmost, then largest area, and
        // numbered 1, 2, 3 in that order.
        var regions = ToRegions(Difference(board, clearedPaths))
                      .OrderByDescending(region => region.MaxY)
                      .ThenBy(region => region.MinX)
                      .ThenByDescending(region => region.Area)
                      .ToList();
        for (var index = 0; index < regions.Count; index++)
        {
            regions[index].SortIndex = index + 1;
        }

        return regions;
    }

    private static Paths64 ToPaths64(PathsD paths)
    {
        var converted = new Paths64(paths.Count);
        foreach (var path in paths)
        {
            var converted64 = ToPath64(path.Select(point => (point.x, point.y)));
            if (IsUsable(converted64))
            {
                converted.Add(converted64);
            }
        }
        return converted;
    }

    private static Paths64 ToPaths64(IEnumerable<CopperSurface> surfaces)
    {
        var paths = new Paths64();
        foreach (var surface in surfaces)
        {
            if (surface?.Outline is null)
            {
                continue;
            }
            var outline = ToPath64(surface.Outline);
            if (IsUsable(outline))
            {
                paths.Add(outline);
            }
            foreach (var hole in surface.Holes)
            {
                var converted = ToPath64(hole);
                if (IsUsable(converted))
                {
                    paths.Add(converted);
                }
            }
        }
        return paths;
    }

    private static Path64 ToPath64(IEnumerable<(double x, double y)> points)
    {
        var path = new Path64();
        foreach (var point in points)
        {
            // Non-finite points are dropped, and a point that rounds to the same integer position
            // as the previous one is not repeated.
            if (!double.IsFinite(point.x) || !double.IsFinite(point.y))
            {
                continue;
            }
            var candidate = new Point64((long)Math.Round(point.x * Scale), (long)Math.Round(point.y * Scale));
            if (path.Count == 0 || path[^1] != candidate)
            {
                path.Add(candidate);
            }
        }
        // A closing point equal to the first is removed, so a square given as five points with its
        // first point repeated keeps four.
        if (path.Count > 1 && path[0] == path[^1])
        {
            path.RemoveAt(path.Count - 1);
        }
        return path;
    }

    private static bool IsUsable(Path64 path)
    {
        if (path.Count < 3)
        {
            return false;
        }
        // Clipper.Area works in squared scaled units, so dividing by Scale squared returns to
        // input units before comparing with MinimumAreaMm2.
        var areaMm2 = Math.Abs(Clipper.Area(path)) / (Scale * Scale);
        return areaMm2 >= MinimumAreaMm2;
    }

    private static Paths64 Normalize(Paths64 paths)
    {
        if (paths.Count == 0)
        {
            return new Paths64();
        }
        var clipper = new Clipper64();
        clipper.AddSubject(paths);
        var result = new Paths64();
        clipper.Execute(ClipType.Union, FillRule.NonZero, result);
        return result;
    }

    private static Paths64 Offset(Paths64 paths, double distance)
    {
        var offset = new ClipperOffset(miterLimit: 2d, arcTolerance: 0d, preserveCollinear: false, reverseSolution: false);
        offset.AddPaths(paths, JoinType.Round, EndType.Polygon);
        var result = new Paths64();
        offset.Execute(distance * Scale, result);
        // Grown polygons can now overlap one another, so the result is unioned again.
        return Normalize(result);
    }

    private static PolyTree64 Difference(Paths64 board, Paths64 protectedAreas)
    {
        var clipper = new Clipper64();
        clipper.AddSubject(board);
        if (protectedAreas.Count > 0)
        {
            clipper.AddClip(protectedAreas);
        }
        var result = new PolyTree64();
        // A PolyTree keeps the nesting of outer contours, holes and islands inside holes, which
        // ToRegions relies on.
        clipper.Execute(ClipType.Difference, FillRule.NonZero, result);
        return result;
    }

    private static List<ClearingRegion> ToRegions(PolyTree64 tree)
    {
        var regions = new List<ClearingRegion>();
        for (var index = 0; index < tree.Count; index++)
        {
            AppendNode(tree[index], isHole: false, null, regions);
        }
        return regions;
    }

    private static void AppendNode(PolyPath64 node, bool isHole, ClearingRegion? parentRegion, List<ClearingRegion> result)
    {
        // An unusable contour is skipped together with every contour nested inside it.
        if (!IsUsable(node.Polygon!))
        {
            return;
        }

        // Nesting alternates: outer contours become regions and their children are added as holes
        // of that region, while the children of holes are islands that start new regions with no
        // parent.
        if (!isHole)
        {
            var region = new ClearingRegion(FromPath64(node.Polygon!));
            result.Add(region);
            for (var index = 0; index < node.Count; index++)
            {
                AppendNode(node[index], isHole: true, region, result);
            }
        }
        else
        {
            parentRegion?.AddHole(FromPath64(node.Polygon!));
            for (var index = 0; index < node.Count; index++)
            {
                AppendNode(node[index], isHole: false, null, result);
            }
        }
    }

    private static IReadOnlyList<(double X, double Y)> FromPath64(Path64 path)
        => path.Select(point => (point.X / Scale, point.Y / Scale)).ToList();

    public sealed class ClearingRegion
    {
        private readonly List<IReadOnlyList<(double X, double Y)>> _holes = [];

        /// <summary>
        /// The bounding box is computed once from the outline, which has at least three points
        /// because only usable paths reach this constructor.
        /// </summary>
        internal ClearingRegion(IReadOnlyList<(double X, double Y)> outline)
        {
            Outline = outline;
            MinX = outline.Min(point => point.X);
            MaxX = outline.Max(point => point.X);
            MinY = outline.Min(point => point.Y);
            MaxY = outline.Max(point => point.Y);
        }

        public int SortIndex { get; internal set; }
        public IReadOnlyList<(double X, double Y)> Outline { get; }
        public IReadOnlyList<IReadOnlyList<(double X, double Y)>> Holes => _holes;
        public double MinX { get; }
        public double MaxX { get; }
        public double MinY { get; }
        public double MaxY { get; }
        /// <summary>
        /// Recomputed on each read as the absolute outline area minus the absolute hole areas, so
        /// winding does not matter; a 10 by 10 outline with a 2 by 2 hole gives 96.
        /// </summary>
        public double Area => Math.Abs(SignedArea(Outline)) - _holes.Sum(hole => Math.Abs(SignedArea(hole)));

        internal void AddHole(IReadOnlyList<(double X, double Y)> hole) => _holes.Add(hole);

        /// <summary>
        /// Shoelace formula over the closed ring, wrapping from the last point back to the first;
        /// the result is positive for counter-clockwise order with Y up.
        /// </summary>
        private static double SignedArea(IReadOnlyList<(double X, double Y)> polygon)
        {
            var sum = 0d;
            for (var index = 0; index < polygon.Count; index++)
            {
                var (x1, y1) = polygon[index];
                var (x2, y2) = polygon[(index + 1) % polygon.Count];
                sum += (x1 * y2) - (x2 * y1);
            }
            return 0.5d * sum;
        }
    }
}
