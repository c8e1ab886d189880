/*
 * Groups copper primitives into connected islands, with one pass for the front layer and one for
 * the back. Each pass filters the inputs to its layer and feeds pads, vias, segments and arcs one
 * at a time into AddPrimitive. AddPrimitive finds every existing region the new item touches, adds
 * the item to the first of them and folds the rest into it. Touches picks a GeometryTouch test
 * from the runtime types of the new item and an existing region member.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FendaTor.Geometry;

namespace FendaTor.Regions;

/// <summary>
/// Flood-connects physical primitives into board-level copper islands.
/// This stage does NOT:
///   - generate images
///   - generate DFM markers
///   - evaluate Gerber semantics
/// only physical electrical connectivity.
/// </summary>
public static class CopperRegionBuilder
{

    /// <summary>
    /// Result of Build. Top comes from the F.Cu pass and Bottom from the B.Cu pass, each in the
    /// order its regions were created and merged.
    /// </summary>
    public sealed class CopperRegionSet
    {
        public IReadOnlyList<CopperRegion> Top { get; }
        public IReadOnlyList<CopperRegion> Bottom { get; }

        public CopperRegionSet(
            IReadOnlyList<CopperRegion> top,
            IReadOnlyList<CopperRegion> bottom)
        {
            Top = top;
            Bottom = bottom;
        }
    }

    /// <summary>
    /// Runs the same layer pass once per side over the full input lists, so an item that matches
    /// both sides lands in a region on each.
    /// </summary>
    public static CopperRegionSet Build(
        IReadOnlyList<Segment> segments,
        IReadOnlyList<ArcSegment> arcs,
        IReadOnlyList<Pad> pads,
        IReadOnlyList<Via> vias)
    {
        var top = BuildForLayer("F.Cu", segments, arcs, pads, vias);
        var bottom = BuildForLayer("B.Cu", segments, arcs, pads, vias);
        return new CopperRegionSet(top, bottom);
    }

    private static List<CopperRegion> BuildForLayer(
        string layer,
        IReadOnlyList<Segment> segments,
        IReadOnlyList<ArcSegment> arcs,
        IReadOnlyList<Pad> pads,
        IReadOnlyList<Via> vias)
    {
        // Filter primitives by layer
        var segs = segments.Where(s => s.Layer == layer).ToList();
        var arcsL = arcs.Where(a => a.Layer == layer).ToList();
        var padsL = pads.Where(p => PadOnLayer(p, layer)).ToList();
        // Vias get no layer filter, so every via goes through both the F.Cu and the B.Cu pass.
        var viasL = vias.ToList();

        var regions = new List<CopperRegion>();

        // Only add pads to the layer they physically live on.
        foreach (var p in padsL)
        {
            AddPrimitive(regions, layer, p);
        }

        // The order pads, vias, segments, arcs matters. Each new item is tested only against items
        // already placed, and Touches covers exactly the pairs this order produces: a via meets
        // pads and vias, a segment meets pads, vias and segments, and an arc meets all four.
        // Adding segments before pads, for example, would ask Touches for pad-to-segment, which
        // falls through to false.
        foreach (var v in viasL)
        {
            AddPrimitive(regions, layer, v);
        }

        foreach (var s in segs)
        {
            AddPrimitive(regions, layer, s);
        }

        foreach (var a in arcsL)
        {
            AddPrimitive(regions, layer, a);
        }

        return regions;
    }

    private static void AddPrimitive(
        List<CopperRegion> regions,
        string layer,
        object primitive)
    {
        // Collects every current region with at least one member touching the new item. The list
        // is built in full before regions is changed below.
        var touching = regions
            .Where(r => TouchesRegion(primitive, r))
            .ToList();

        // With no contact, the item starts a new region of its own.
        if (touching.Count == 0)
        {
            var r = new CopperRegion(layer);
            AddToRegion(r, primitive);
            regions.Add(r);
            return;
        }

        // The item joins the first touching region. It bridges all of them, so each other touching
        // region is absorbed into that one and removed. Example: with regions A, B and C, a
        // segment touching A and C leaves A (holding A, C and the segment) and B.
        var target = touching[0];
        AddToRegion(target, primitive);

        for (int i = 1; i < touching.Count; i++)
        {
            target.Absorb(touching[i]);
            regions.Remove(touching[i]);
        }
    }

    /// <summary>
    /// Puts the item into the list for its runtime type. An object of any other type is dropped
    /// without notice.
    /// </summary>
    private static void AddToRegion(CopperRegion r, object p)
    {
        switch (p)
        {
            case Segment s:
                r.Add(s);
                break;
            case ArcSegment a:
                r.Add(a);
                break;
            case Pad pad:
                r.Add(pad);
                break;
            case Via v:
                r.Add(v);
                break;
        }
    }

    /// <summary>
    /// Returns true at the first member that touches p, scanning segments, arcs, pads and then
    /// vias. Surfaces are not examined.
    /// </summary>
    private static bool TouchesRegion(object p, CopperRegion r)
    {
        foreach (var s in r.Segments)
        {
            if (Touches(p, s))
                return true;
        }

        foreach (var a in r.ArcSegments)
        {
            if (Touches(p, a))
                return true;
        }

        foreach (var pad in r.Pads)
        {
            if (Touches(p, pad))
                return true;
        }

        foreach (var v in r.Vias)
        {
            if (Touches(p, v))
                return true;
        }

        return false;
    }

    /// <summary>
    /// Picks a GeometryTouch test from the pair (new item, existing member). Reversed pairs such as
    /// via-pad and segment-arc map onto the same test with the arguments swapped. Pairs not listed
    /// here, such as pad-segment, return false.
    /// </summary>
    private static bool Touches(object a, object b)
    {
        // SEGMENT ↔ SEGMENT
        if (a is Segment s1 && b is Segment s2)
            return GeometryTouch.SegmentSegment(s1, s2);

        // SEGMENT ↔ PAD
        if (a is Segment s3 && b is Pad p1)
            return GeometryTouch.SegmentPad(s3, p1);

        // SEGMENT ↔ VIA
        if (a is Segment s4 && b is Via v1)
            return GeometryTouch.SegmentVia(s4, v1);

        // ARC ↔ PAD
        if (a is ArcSegment ar1 && b is Pad p2)
            return GeometryTouch.ArcPad(ar1, p2);

        // ARC ↔ VIA
        if (a is ArcSegment ar2 && b is Via v2)
            return GeometryTouch.ArcVia(ar2, v2);

        // PAD ↔ VIA
        if (a is Pad p3 && b is Via v3)
            return GeometryTouch.PadVia(p3, v3);

        // VIA ↔ PAD
        if (a is Via vP && b is Pad pV)
            return GeometryTouch.PadVia(pV, vP);

        // PAD ↔ PAD
        if (a is Pad pA && b is Pad pB)
            return GeometryTouch.PadPad(pA, pB);

        // VIA ↔ VIA
        if (a is Via vA && b is Via vB)
            return GeometryTouch.ViaVia(vA, vB);

        // ARC ↔ SEGMENT
        if (a is ArcSegment arc1 && b is Segment seg1)
            return GeometryTouch.ArcSegment(arc1, seg1);

        // SEGMENT ↔ ARC
        if (a is Segment seg2 && b is ArcSegment arc2)
            return GeometryTouch.ArcSegment(arc2, seg2);

        // ARC ↔ ARC
        if (a is ArcSegment arcA && b is ArcSegment arcB)
            return GeometryTouch.ArcArc(arcA, arcB);

        return false;
    }

    /// <summary>
    /// Yields the reference points of a primitive: both ends of a segment, the start, middle and
    /// end of an arc, or the centre of a pad or via. Other types yield nothing.
    /// </summary>
    private static IEnumerable<(double X, double Y)> GetContactPoints(object prim)
    {
        switch (prim)
        {
            case Segment s:
                yield return (s.Start.X, s.Start.Y);
                yield return (s.End.X, s.End.Y);
                yield break;

            case ArcSegment a:
                yield return (a.SX, a.SY);
                yield return (a.MX, a.MY);
                yield return (a.EX, a.EY);
                yield break;

            case Pad p:
                yield return (p.X, p.Y);
                yield break;

            case Via v:
                yield return (v.X, v.Y);
                yield break;
        }
    }

    /// <summary>
    /// Checks straight-line closeness by comparing squared lengths, so no square root is taken. A
    /// distance of exactly eps counts as close.
    /// </summary>
    private static bool PointsClose(
        (double X, double Y) a,
        (double X, double Y) b,
        double eps)
    {
        double dx = a.X - b.X;
        double dy = a.Y - b.Y;

        return (dx * dx + dy * dy) <= (eps * eps);
    }

    /// <summary>
    /// True when any reference point of a lies within eps of any reference point of b. Widths and
    /// sizes are ignored, so two long segments that cross mid-span are not reported.
    /// </summary>
    private static bool GeometryTouches(object a, object b, double eps)
    {
        var ptsA = GetContactPoints(a);
        var ptsB = GetContactPoints(b);

        foreach (var ca in ptsA)
        {
            foreach (var cb in ptsB)
            {
                if (PointsClose(ca, cb, eps))
                    return true;
            }
        }

        return false;
    }

    /// <summary>
    /// A pad on "*.Cu", or on a layer string naming both F.Cu and B.Cu, matches either side; any
    /// other pad needs an exact layer name. A null layer is replaced first so Contains cannot
    /// throw, and it then matches neither side.
    /// </summary>
    private static bool PadOnLayer(
        Pad p,
        string layer)
    {
        var padLayer = p.Layer ?? "";

        // KiCad uses many aliases

        if (padLayer == "*.Cu")
            return true;

        if (padLayer.Contains("F.Cu") &&
            padLayer.Contains("B.Cu"))
            return true;

        return padLayer == layer;
    }

    /// <summary>
    /// Contact tests used by Touches. A pad is a circle with radius half the larger of SizeX and
    /// SizeY, a via is a circle with radius Size/2, and a segment is its centreline widened by half
    /// of Width. Arcs are tested only at their start and end points.
    /// </summary>
    private static class GeometryTouch
    {
        /// <summary>
        /// Added to the reach in the segment tests and used per axis by PointsClose. The
        /// circle-to-circle tests do not use it.
        /// </summary>
        private const double EPS = 0.05; // 50 microns

        public static bool SegmentSegment(Segment a, Segment b)
        {
            return SegmentSegmentTouch(a, b, EPS);
        }

        /// <summary>
        /// Touches when the pad centre lies within the pad radius plus half the track width plus
        /// EPS of the track centreline. Example: a 1.0 by 2.0 pad and width 0.2 give r = 1.0 + 0.1
        /// = 1.1, so a centre up to 1.15 from the line counts.
        /// </summary>
        public static bool SegmentPad(Segment s, Pad p)
        {
            double r = Math.Max(p.SizeX, p.SizeY) / 2.0 + s.Width / 2.0;

            double dist =
                DistancePointToSegment(
                    p.X,
                    p.Y,
                    s.Start.X,
                    s.Start.Y,
                    s.End.X,
                    s.End.Y);

            return dist <= r + EPS;
        }

        /// <summary>
        /// Same test as SegmentPad but with the via radius. Example: via size 0.6 and track width
        /// 0.25 reach 0.3 + 0.125 + 0.05 = 0.475.
        /// </summary>
        public static bool SegmentVia(Segment s, Via v)
        {
            double rVia = v.Size / 2.0;
            double rSeg = s.Width / 2.0;
            double reach = rVia + rSeg;

            double dist =
                DistancePointToSegment(
                    v.X,
                    v.Y,
                    s.Start.X,
                    s.Start.Y,
                    s.End.X,
                    s.End.Y);

            return dist <= reach + EPS;
        }

        /// <summary>
        /// Checks only the arc's start and end against the pad circle, with no arc width and no
        /// tolerance. An arc that passes over a pad with both ends outside it does not count.
        /// </summary>
        public static bool ArcPad(ArcSegment a, Pad p)
        {
            // Conservative endpoint test
            if (PointInPad(a.SX, a.SY, p))
                return true;

            if (PointInPad(a.EX, a.EY, p))
                return true;

            return false;
        }

        /// <summary>
        /// Same endpoint-only test as ArcPad, against the via circle. The arc midpoint and arc
        /// width are not used.
        /// </summary>
        public static bool ArcVia(ArcSegment a, Via v)
        {
            double r = v.Size / 2.0;

            if (Distance(a.SX, a.SY, v.X, v.Y) <= r)
                return true;

            if (Distance(a.EX, a.EY, v.X, v.Y) <= r)
                return true;

            return false;
        }

        /// <summary>
        /// Two circles count as touching when they overlap or just meet, meaning the centre
        /// distance is at most the sum of the radii. No EPS is added.
        /// </summary>
        public static bool PadVia(Pad p, Via v)
        {
            double rPad = Math.Max(p.SizeX, p.SizeY) / 2.0;
            double rVia = v.Size / 2.0;

            double d = Distance(p.X, p.Y, v.X, v.Y);

            return d <= (rPad + rVia);
        }

        public static bool PadPad(Pad a, Pad b)
        {
            double ra = Math.Max(a.SizeX, a.SizeY) / 2.0;
            double rb = Math.Max(b.SizeX, b.SizeY) / 2.0;

            double d = Distance(a.X, a.Y, b.X, b.Y);

            return d <= (ra + rb);
        }

        /// <summary>
        /// Example: two vias of size 0.6 with centres 0.6 apart give 0.3 + 0.3 = 0.6, so they
        /// touch; at 0.61 apart they do not.
        /// </summary>
        public static bool ViaVia(Via a, Via b)
        {
            double ra = a.Size / 2.0;
            double rb = b.Size / 2.0;

            double d = Distance(a.X, a.Y, b.X, b.Y);

            return d <= (ra + rb);
        }

        /// <summary>
        /// Compares each arc end with each segment end using the per-axis PointsClose, so only
        /// end-to-end contact counts. A segment whose middle runs under an arc end is not joined.
        /// </summary>
        public static bool ArcSegment(ArcSegment a, Segment s)
        {
            // Conservative endpoint touch test

            if (PointsClose(a.SX, a.SY, s.Start.X, s.Start.Y))
                return true;

            if (PointsClose(a.SX, a.SY, s.End.X, s.End.Y))
                return true;

            if (PointsClose(a.EX, a.EY, s.Start.X, s.Start.Y))
                return true;

            if (PointsClose(a.EX, a.EY, s.End.X, s.End.Y))
                return true;

            return false;
        }

        /// <summary>
        /// The four comparisons cover start/start, start/end, end/start and end/end, so arcs match
        /// whichever way each one runs.
        /// </summary>
        public static bool ArcArc(ArcSegment a, ArcSegment b)
        {
            // Conservative endpoint-based touch test
            // Good enough for connectivity marking

            if (PointsClose(a.SX, a.SY, b.SX, b.SY))
                return true;

            if (PointsClose(a.SX, a.SY, b.EX, b.EY))
                return true;

            if (PointsClose(a.EX, a.EY, b.SX, b.SY))
                return true;

            if (PointsClose(a.EX, a.EY, b.EX, b.EY))
                return true;

            return false;
        }

        /// <summary>
        /// Returns the distance from P to the closest point of segment AB. dot is the projection of
        /// AP onto AB: at or before A the answer is |PA|, and t = dot/len2 at 1 or above means at
        /// or past B. Example: A(0,0), B(10,0), P(4,3) gives dot 40, len2 100, t 0.4, nearest point
        /// (4,0), distance 3.
        /// </summary>
        private static double DistancePointToSegment(
            double px,
            double py,
            double ax,
            double ay,
            double bx,
            double by)
        {
            double dx = bx - ax;
            double dy = by - ay;

            double dot = (px - ax) * dx + (py - ay) * dy;

            if (dot <= 0)
                return Distance(px, py, ax, ay);

            double len2 = dx * dx + dy * dy;

            // A zero-length segment has already returned at dot <= 0, since dot is then 0. This
            // check still keeps the division below from dividing by zero.
            if (len2 <= 0)
                return Distance(px, py, ax, ay);

            double t = dot / len2;

            if (t >= 1)
                return Distance(px, py, bx, by);

            double nx = ax + t * dx;
            double ny = ay + t * dy;

            return Distance(px, py, nx, ny);
        }

        /// <summary>
        /// Two tracks touch when any endpoint of one lies within reach of the other's centreline,
        /// where reach is both half-widths plus joinTol. Example: widths 0.2 and 0.3 with joinTol
        /// 0.05 give reach 0.1 + 0.15 + 0.05 = 0.3. These endpoint checks miss tracks that cross
        /// while all four ends are far away, so a crossing test follows.
        /// </summary>
        private static bool SegmentSegmentTouch(Segment a, Segment b, double joinTol)
        {
            double reach = a.Width / 2.0 + b.Width / 2.0 + joinTol;

            // endpoint - segment proximity
            if (DistancePointToSegment(
                    a.Start.X, a.Start.Y,
                    b.Start.X, b.Start.Y,
                    b.End.X, b.End.Y) <= reach)
                return true;

            if (DistancePointToSegment(
                    a.End.X, a.End.Y,
                    b.Start.X, b.Start.Y,
                    b.End.X, b.End.Y) <= reach)
                return true;

            if (DistancePointToSegment(
                    b.Start.X, b.Start.Y,
                    a.Start.X, a.Start.Y,
                    a.End.X, a.End.Y) <= reach)
                return true;

            if (DistancePointToSegment(
                    b.End.X, b.End.Y,
                    a.Start.X, a.Start.Y,
                    a.End.X, a.End.Y) <= reach)
                return true;

            // proper crossing intersection
            const double eps = 1e-6;

            // The small eps makes near-collinear and end-on-line cases count as no crossing; those
            // cases are left to the distance checks above.
            return ProperIntersect(
                a.Start.X, a.Start.Y, a.End.X, a.End.Y,
                b.Start.X, b.Start.Y, b.End.X, b.End.Y,
                eps);
        }

        /// <summary>
        /// AB and CD cross properly when C and D lie strictly on opposite sides of line AB and A
        /// and B lie strictly on opposite sides of line CD. Each orientation must be more than eps
        /// away from zero.
        /// </summary>
        private static bool ProperIntersect(
            double ax, double ay, double bx, double by,
            double cx, double cy, double dx, double dy,
            double eps)
        {
            double o1 = Orient(ax, ay, bx, by, cx, cy);
            double o2 = Orient(ax, ay, bx, by, dx, dy);
            double o3 = Orient(cx, cy, dx, dy, ax, ay);
            double o4 = Orient(cx, cy, dx, dy, bx, by);

            bool proper =
                (o1 > eps && o2 < -eps ||
                 o1 < -eps && o2 > eps) &&

                (o3 > eps && o4 < -eps ||
                 o3 < -eps && o4 > eps);

            return proper;
        }

        /// <summary>
        /// Cross product of AB with AP. Its sign tells which side of line AB the point P lies on,
        /// with zero meaning collinear, and its size is twice the area of triangle ABP.
        /// </summary>
        private static double Orient(
            double ax, double ay,
            double bx, double by,
            double px, double py)
        {
            return (bx - ax) * (py - ay)
                 - (by - ay) * (px - ax);
        }

        /// <summary>
        /// Tests whether P lies within eps of segment AB. The projection dot must fall between
        /// about 0 and len2, and the perpendicular distance (cross divided by the segment length)
        /// must be at most eps. A segment shorter than eps is treated as a point.
        /// </summary>
        private static bool PointOnSegment(
            double px, double py,
            double ax, double ay,
            double bx, double by,
            double eps)
        {
            double dx = bx - ax;
            double dy = by - ay;

            double vx = px - ax;
            double vy = py - ay;

            double dot = dx * vx + dy * vy;

            if (dot < -eps)
                return false;

            double len2 = dx * dx + dy * dy;

            if (dot > len2 + eps)
                return false;

            double cross = Math.Abs(Orient(ax, ay, bx, by, px, py));

            double len = Math.Sqrt(len2);

            if (len < eps)
                return Distance(px, py, ax, ay) <= eps;

            return cross / len <= eps;
        }

        /// <summary>
        /// Compares each axis separately with a strict less-than. Points 0.04 apart in both X and Y
        /// count as close even though their straight-line distance is about 0.057, while a
        /// difference of exactly 0.05 on one axis does not.
        /// </summary>
        private static bool PointsClose(
            double x1, double y1,
            double x2, double y2)
        {
            return Math.Abs(x1 - x2) < EPS &&
                Math.Abs(y1 - y2) < EPS;
        }

        private static double Distance(
            double x1, double y1,
            double x2, double y2)
        {
            double dx = x1 - x2;
            double dy = y1 - y2;

            return Math.Sqrt(dx * dx + dy * dy);
        }

        /// <summary>
        /// Strict crossing test with no tolerance: true only when each segment's ends fall on
        /// opposite sides of the other's line. Touching at an end, or collinear overlap, gives
        /// false.
        /// </summary>
        private static bool SegmentsIntersect(
            double x1, double y1, double x2, double y2,
            double x3, double y3, double x4, double y4)
        {
            double d1 =
                Direction(x3, y3, x4, y4, x1, y1);

            double d2 =
                Direction(x3, y3, x4, y4, x2, y2);

            double d3 =
                Direction(x1, y1, x2, y2, x3, y3);

            double d4 =
                Direction(x1, y1, x2, y2, x4, y4);

            if (((d1 > 0 && d2 < 0) ||
                 (d1 < 0 && d2 > 0)) &&
                ((d3 > 0 && d4 < 0) ||
                 (d3 < 0 && d4 > 0)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same cross product as Orient with the sign flipped. SegmentsIntersect uses only opposite
        /// signs, and that test is unchanged by the flip.
        /// </summary>
        private static double Direction(
            double xi, double yi,
            double xj, double yj,
            double xk, double yk)
        {
            return (xk - xi) * (yj - yi) -
                   (xj - xi) * (yk - yi);
        }

        /// <summary>
        /// A point exactly on the pad circle's edge counts as inside.
        /// </summary>
        private static bool PointInPad(
            double x,
            double y,
            Pad p)
        {
            double r =
                Math.Max(p.SizeX, p.SizeY) / 2.0;

            return Distance(x, y, p.X, p.Y) <= r;
        }
    }
}
