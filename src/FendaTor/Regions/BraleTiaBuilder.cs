/*
 * Chains a copper region's tracks and arcs into connected paths by joining primitives whose
 * endpoints lie within 0.01 of each other. BuildPaths takes an unused primitive as a seed and
 * grows the path from its end, then from its start. It repeats until every primitive belongs to
 * some path. Primitives are flipped in place when needed so that each one's end meets the next
 * one's start, which changes the input Segment and ArcSegment objects themselves. Where three or
 * more primitives meet, only one continues the path; the rest later seed paths of their own.
 */
using FendaTor.Geometry;

namespace FendaTor.Regions;

public static class BraleTiaBuilder
{
    /// <summary>
    /// Join tolerance in coordinate units; PointsClose compares squared distances against EPS * EPS
    /// = 0.0001.
    /// </summary>
    private const double EPS = 0.01;

    public static List<BraleTia> BuildPaths(CopperRegion region)
    {
        var all = new List<object>();
        all.AddRange(OverlappingTrackFilter.Filter(region.Segments));
        all.AddRange(region.ArcSegments);

        // Primitives not yet placed in any path; each one is removed exactly once, which is what
        // ends the outer loop.
        var unused = new HashSet<object>(all);
        var result = new List<BraleTia>();

        while (unused.Count > 0)
        {
            // The seed depends on the set's enumeration order, so a path's starting point and
            // direction are not fixed by the input order.
            var first = unused.First();
            unused.Remove(first);
            var path = new BraleTia(region.Layer);
            path.Primitives.Add(first);
            ExtendPathForward(path, unused);
            ExtendPathBackward(path, unused);
            result.Add(path);
        }

        return result;
    }

    private static void ExtendPathForward(BraleTia path, HashSet<object> unused)
    {
        bool moved;
        do
        {
            moved = false;
            var currentEnd = GetEnd(path.Primitives.Last());
            // The set is copied because it is changed inside the loop; after each match the scan
            // breaks and restarts from the new path end.
            foreach (var p in unused.ToList())
            {
                var aStart = GetStart(p);
                var aEnd = GetEnd(p);
                if (PointsClose(currentEnd, aStart))
                {
                    path.Primitives.Add(p);
                    unused.Remove(p);
                    moved = true;
                    break;
                }
                if (PointsClose(currentEnd, aEnd))
                {
                    Reverse(p);
                    path.Primitives.Add(p);
                    unused.Remove(p);
                    moved = true;
                    break;
                }
            }
        } while (moved);
    }

    private static void ExtendPathBackward(BraleTia path, HashSet<object> unused)
    {
        bool moved;
        do
        {
            moved = false;
            var currentStart = GetStart(path.Primitives.First());
            foreach (var p in unused.ToList())
            {
                var aStart = GetStart(p);
                // A primitive whose end meets the path start is prepended unchanged; one whose
                // start meets it is reversed first, so its end becomes the joining point.
                if (PointsClose(GetEnd(p), currentStart))
                {
                    path.Primitives.Insert(0, p);
                    unused.Remove(p);
                    moved = true;
                    break;
                }
                if (PointsClose(aStart, currentStart))
                {
                    Reverse(p);
                    path.Primitives.Insert(0, p);
                    unused.Remove(p);
                    moved = true;
                    break;
                }
            }
        } while (moved);
    }

    private static (double X, double Y) GetStart(object p)
    {
        if (p is Segment s) return (s.Start.X, s.Start.Y);
        if (p is ArcSegment a) return (a.SX, a.SY);
        throw new NotSupportedException("Unsupported primitive: " + p.GetType().Name);
    }

    private static (double X, double Y) GetEnd(object p)
    {
        if (p is Segment s) return (s.End.X, s.End.Y);
        if (p is ArcSegment a) return (a.EX, a.EY);
        throw new NotSupportedException("Unsupported primitive: " + p.GetType().Name);
    }

    private static void Reverse(object p)
    {
        if (p is Segment s)
        {
            s.Reverse();
            return;
        }

        if (p is ArcSegment a)
        {
            (a.SX, a.EX) = (a.EX, a.SX);
            (a.SY, a.EY) = (a.EY, a.SY);
            // The arc keeps its points but is walked the other way: start 30 degrees with sweep 90
            // becomes start 120 with sweep -90.
            a.StartAngleDeg += a.SweepAngleDeg;
            a.SweepAngleDeg = -a.SweepAngleDeg;
        }
    }

    private static bool PointsClose((double X, double Y) a, (double X, double Y) b)
    {
        double dx = a.X - b.X;
        double dy = a.Y - b.Y;
        // The comparison is inclusive: points (0.005, 0.005) apart give 0.00005 <= 0.0001 and
        // count as touching.
        return dx * dx + dy * dy <= EPS * EPS;
    }
}
