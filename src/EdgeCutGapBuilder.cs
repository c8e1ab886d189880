using System;
using System.Collections.Generic;
using FendaTor.Cam.Toolpaths;

/// <summary>
/// Finds holding-gap positions on a cut path, each given as a distance along the path plus a width.
/// The path is walked as consecutive point pairs, so a closed loop must repeat its first point at
/// the end for the closing segment to count.
/// </summary>
public static class EdgeCutGapBuilder
{
    /// <summary>
    /// Creates gaps for the outer cut using ray casting from the board center.
    /// Only identifies WHERE gaps should be cut (midpoint on cut path, width).
    /// Does NOT generate holding tab geometry.
    ///
    /// gapWidth: geometric width
    /// toolDiameter: added to the gap width
    /// </summary>
    public static List<EdgeGap> BuildAutoGaps(
        IReadOnlyList<(double X, double Y)> path,
        double gapWidth,
        double toolDiameter,
        bool north,
        bool east,
        bool south,
        bool west)
    {
        var gaps = new List<EdgeGap>();

        // With fewer than two points there is no segment to hit, so no gaps are produced.
        if (path == null || path.Count < 2)
            return gaps;

        // --------------------------------------------------------
        // 1) Compute bounding box
        // --------------------------------------------------------
        GetBounds(path, out double minX, out double minY, out double maxX, out double maxY);

        // PCB center (full bounding box center)
        double cxCenter = (minX + maxX) * 0.5;
        // The centre is taken from the bounding box, not the area centroid. For an L-shaped board
        // this point may fall outside the outline, and a ray from it can then hit a different edge
        // than expected.
        double cyCenter = (minY + maxY) * 0.5;

        // Gap width plus tool diameter
        double effectiveGapWidth = gapWidth + toolDiameter;

        // --------------------------------------------------------
        // 2) Cumulative geometric lengths
        // --------------------------------------------------------
        var cumLen = BuildCumulativeLengths(path);

        // --------------------------------------------------------
        // 3) Ray casting for each enabled side
        // --------------------------------------------------------

        // NORTH = up
        if (north)
        {
            // Sides are tried in the order north, south, east, west, and the gaps are appended in
            // that order. They are not sorted by distance along the path.
            TryAddGapFromRay(
                path, cumLen,
                rayOrigin: (cxCenter, cyCenter),
                rayDir: (0, 1),
                gapWidth: effectiveGapWidth,
                gaps: gaps);
        }

        // SOUTH = down
        if (south)
        {
            TryAddGapFromRay(
                path, cumLen,
                rayOrigin: (cxCenter, cyCenter),
                rayDir: (0, -1),
                gapWidth: effectiveGapWidth,
                gaps: gaps);
        }

        // EAST = right
        if (east)
        {
            TryAddGapFromRay(
                path, cumLen,
                rayOrigin: (cxCenter, cyCenter),
                rayDir: (1, 0),
                gapWidth: effectiveGapWidth,
                gaps: gaps);
        }

        // WEST = left
        if (west)
        {
            TryAddGapFromRay(
                path, cumLen,
                rayOrigin: (cxCenter, cyCenter),
                rayDir: (-1, 0),
                gapWidth: effectiveGapWidth,
                gaps: gaps);
        }

        return gaps;
    }

    /// <summary>
    /// Casts a ray from the PCB center in the given direction,
    /// finds the closest intersection with the cut path,
    /// and maps that intersection to a cumulative-length position.
    /// Only emits gap feature (EdgeGap) - does NOT generate tab geometry.
    /// </summary>
    private static void TryAddGapFromRay(
        IReadOnlyList<(double X, double Y)> path,
        IReadOnlyList<double> cumLen,
        (double X, double Y) rayOrigin,
        (double X, double Y) rayDir,
        double gapWidth,
        List<EdgeGap> gaps)
    {
        // Track the CLOSEST intersection (smallest t > 0)
        double closestT = double.PositiveInfinity;
        // NaN marks "no hit yet". The side is skipped only while this is still NaN, because
        // closestT alone starts at infinity and could not be told apart from a real result in the
        // same way.
        double closestDist = double.NaN;

        // Step 1: Find the closest ray/segment intersection
        for (int i = 1; i < path.Count; i++)
        {
            var A = path[i - 1];
            var B = path[i];

            // When the ray passes exactly through a vertex, both neighbouring segments report a
            // hit at the same tRay. The strict less-than keeps the earlier segment, so the result
            // depends on path order.
            if (RaySegmentIntersect(
                    rayOrigin, rayDir,
                    A, B,
                    out double tRay,
                    out double tSeg))
            {
                // Keep the closest one in front of ray origin
                if (tRay > 1e-9 && tRay < closestT)
                {
                    closestT = tRay;

                    // ------------------------------------------------
                    // Compute cumulative geometric length at this point
                    // ------------------------------------------------
                    double segLen = Math.Sqrt(
                        (B.X - A.X) * (B.X - A.X) +
                        (B.Y - A.Y) * (B.Y - A.Y)
                    );

                    // The hit is mapped to a length along the path, not to XY. For example, with
                    // cumLen[i-1] = 30, a segment of length 10 and tSeg = 0.25, the gap sits at
                    // 32.5.
                    closestDist = cumLen[i - 1] + tSeg * segLen;
                }
            }
        }

        // No intersection found — skip this side
        if (double.IsNaN(closestDist))
            return;

        // Step 2: Emit gap marker only (no tab geometry)
        gaps.Add(new EdgeGap(closestDist, gapWidth));
    }


    /// <summary>
    /// Computes ray/segment intersection.
    /// Returns true if valid. Outputs tRay (ray) and tSeg (segment)
    /// </summary>
    private static bool RaySegmentIntersect(
        (double X, double Y) ro,
        (double X, double Y) rd,
        (double X, double Y) s0,
        (double X, double Y) s1,
        out double tRay,
        out double tSeg)
    {
        // The outputs are set before the early return because C# requires out parameters to be
        // assigned on every path.
        tRay = tSeg = 0;

        double sx = s1.X - s0.X;
        double sy = s1.Y - s0.Y;

        // This is the 2D cross product of the ray and segment directions. Near zero means the two
        // are parallel or collinear, and a collinear overlap is reported as no hit.
        double denom = (-rd.X * sy + rd.Y * sx);
        if (Math.Abs(denom) < 1e-12)
            return false;

        double rx = s0.X - ro.X;
        double ry = s0.Y - ro.Y;

        // Both parameters come from Cramer's rule on ro + tRay*rd = s0 + tSeg*(s1 - s0). With a
        // unit direction such as (0, 1), tRay is the distance from the origin.
        tRay = (-sy * rx + sx * ry) / denom;
        tSeg = (-rd.Y * rx + rd.X * ry) / denom;

        // tSeg must be [0,1], tRay must be >= 0
        return (tRay >= 0 && tSeg >= 0 && tSeg <= 1);
    }

    /// <summary>
    /// Places one gap midway along the path between exactly two crossings of the line y = const.
    /// Any other crossing count, such as a tangent touch or a concave outline, adds nothing.
    /// </summary>
    private static void TryAddGapByHorizontalLine(
        IReadOnlyList<(double X, double Y)> path,
        IReadOnlyList<double> cumLen,
        double y,
        double effectiveGapWidth,
        List<EdgeGap> gaps)
    {
        var hits = FindHorizontalIntersections(path, y);

        // A crossing exactly at a shared vertex is counted by both adjacent segments. This makes a
        // clean two-point crossing through a vertex count as three or four hits, so it is skipped.
        if (hits.Count != 2)
            return; // Must have exactly left & right intersections

        // Compute cumulative distances of intersection points
        double d1 = DistanceAt(path, cumLen, hits[0]);  // left side X
        double d2 = DistanceAt(path, cumLen, hits[1]);  // right side X

        // The midpoint is taken along the path between d1 and d2, not across the board. With d1 =
        // 20 and d2 = 80 the gap is placed at 50.
        AddGapFromDistances(d1, d2, effectiveGapWidth, gaps);
    }

    //================================================================
    // 1) Vertical full-height line at X = const
    //================================================================
    private static void TryAddGapByVerticalLine(
        IReadOnlyList<(double X, double Y)> path,
        IReadOnlyList<double> cumLen,
        double x,
        double effectiveGapWidth,
        List<EdgeGap> gaps)
    {
        // This is the vertical counterpart of the horizontal-line version, with the same rule of
        // exactly two crossings.
        var hits = FindVerticalIntersections(path, x);

        if (hits.Count != 2)
            return; // Only act if exactly 2 intersection points exist

        // Compute cumulative distances of intersection points
        double d1 = DistanceAt(path, cumLen, hits[0]);  // south/north side Y
        double d2 = DistanceAt(path, cumLen, hits[1]);  // other side Y

        AddGapFromDistances(d1, d2, effectiveGapWidth, gaps);
    }

    //================================================================
    // 2) Find intersection points with horizontal line y = const
    //================================================================
    private static List<(int idx, double t)> FindHorizontalIntersections(
        IReadOnlyList<(double X, double Y)> path, double y)
    {
        var hits = new List<(int idx, double t)>();

        for (int i = 1; i < path.Count; i++)
        {
            var A = path[i - 1];
            var B = path[i];

            // Check if segment crosses the horizontal Y line
            if ((A.Y <= y && B.Y >= y) ||
                (A.Y >= y && B.Y <= y))
            {
                double denom = (B.Y - A.Y);
                // A horizontal segment lying on the line would divide by zero, so it is skipped.
                // Its end vertices are still caught by the neighbouring segments.
                if (Math.Abs(denom) < 1e-12) continue;

                double t = (y - A.Y) / denom;
                if (t >= 0 && t <= 1)
                    hits.Add((i - 1, t));
            }
        }

        return hits;
    }

    //================================================================
    // 3) Find intersection points with vertical line x = const
    //================================================================
    private static List<(int idx, double t)> FindVerticalIntersections(
        IReadOnlyList<(double X, double Y)> path, double x)
    {
        var hits = new List<(int idx, double t)>();

        for (int i = 1; i < path.Count; i++)
        {
            var A = path[i - 1];
            var B = path[i];

            // Check if segment crosses the vertical X line
            if ((A.X <= x && B.X >= x) ||
                (A.X >= x && B.X <= x))
            {
                double denom = (B.X - A.X);
                // A vertical segment on the line would divide by zero, so it is skipped in the
                // same way.
                if (Math.Abs(denom) < 1e-12) continue;

                double t = (x - A.X) / denom;
                if (t >= 0 && t <= 1)
                    hits.Add((i - 1, t));
            }
        }

        return hits;
    }

    //================================================================
    // 4) Convert intersection point → cumulative geo distance
    //================================================================
    private static double DistanceAt(
        IReadOnlyList<(double X, double Y)> path,
        IReadOnlyList<double> cumLen,
        (int idx, double t) hit)
    {
        int i = hit.idx;
        double t = hit.t;

        // Segment length
        var A = path[i];
        // hit.idx is the index of a segment's start point, so idx + 1 is always a valid index.
        var B = path[i + 1];
        double segLen = Distance(A, B);

        // Cumulative + t*length
        return cumLen[i] + t * segLen;
    }

    //================================================================
    // 5) Build (distanceMid, effectiveWidth) → EdgeGap
    //================================================================
    private static void AddGapFromDistances(
        double d1,
        double d2,
        double effectiveGapWidth,
        List<EdgeGap> gaps)
    {
        double mid = (d1 + d2) * 0.5;

        gaps.Add(new EdgeGap(
            mid,
            effectiveGapWidth));
    }

    //======================================================================
    // 1) Cumulative length along toolpath
    //======================================================================
    private static List<double> BuildCumulativeLengths(
        IReadOnlyList<(double X, double Y)> path)
    {
        var cum = new List<double>(path.Count);
        cum.Add(0);

        for (int i = 1; i < path.Count; i++)
        {
            double d = Distance(path[i - 1], path[i]);
            // Each entry is the running length up to point i. For example, points (0,0), (3,0) and
            // (3,4) give 0, 3 and 7.
            cum.Add(cum[^1] + d);
        }
        return cum;
    }

    //======================================================================
    // 2) Bounding box for full toolpath
    //======================================================================
    private static void GetBounds(
        IReadOnlyList<(double X, double Y)> path,
        out double minX, out double minY,
        out double maxX, out double maxY)
    {
        // These seeds are replaced by the first point. Callers only reach here with at least two
        // points, so the seeds never leak out.
        minX = minY = double.MaxValue;
        maxX = maxY = double.MinValue;

        foreach (var p in path)
        {
            double x = p.X;
            double y = p.Y;

            minX = Math.Min(minX, x);
            minY = Math.Min(minY, y);
            maxX = Math.Max(maxX, x);
            maxY = Math.Max(maxY, y);
        }
    }

    //======================================================================
    // 3) Simple distance helper
    //======================================================================
    private static double Distance((double X, double Y) a, (double X, double Y) b)
    {
        double dx = b.X - a.X;
        double dy = b.Y - a.Y;
        return Math.Sqrt(dx * dx + dy * dy);
    }
}
