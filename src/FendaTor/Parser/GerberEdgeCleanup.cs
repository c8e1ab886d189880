/*
 * Replaces sets of board-edge arcs that together trace a full circle with a single EdgeCircle.
 * Each arc's centre and radius are fitted from its start, middle and end points, and arcs whose
 * fits match within EPS are grouped. Each group of two or more is chained end to start into a
 * closed loop, reversing arcs where needed, and then flattened to a polyline. The group is
 * accepted when the polyline's area is within 15% of πr². The new circle is added and the group's
 * arcs are removed from the model. Arcs that fail any step stay as they are.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FendaTor.Geometry;
using FendaTor.Utils;

namespace FendaTor.Parser
{
    public static class GerberEdgeCleanup
    {
        /// <summary>
        /// Serves as the tolerance for centres, radii and point matching (squared for distances)
        /// and as the collinearity threshold.
        /// </summary>
        private const double EPS = 0.0001;

        public static void Normalize(ViewModel.BoardViewModel model, ErrorHandling.ImportDebugInfo info)
        {
            if (model == null)
                return;

            // Fewer than two arcs cannot form a group, so the model is left unchanged.
            if (model.EdgeArcs == null || model.EdgeArcs.Count < 2)
                return;

            ConvertClosedArcGroupsToCircles(model, info);
        }

        private static void ConvertClosedArcGroupsToCircles(ViewModel.BoardViewModel model, ErrorHandling.ImportDebugInfo info)
        {
            var arcs = new List<ArcInfo>();
            foreach (var arc in model.EdgeArcs)
            {
                // Arcs whose points are collinear or whose radius is near zero get no ArcInfo and
                // are never grouped.
                if (TryCreateArcInfo(arc, out var info2))
                    arcs.Add(info2);
            }

            if (arcs.Count < 2)
                return;

            var groups = GroupBySameCircle(arcs);
            // Collected over all groups so the model's arcs are removed in one call at the end.
            var consumedArcs = new HashSet<EdgeArc>();

            foreach (var group in groups)
            {
                // A lone arc stays an arc even if it nearly closes on itself.
                if (group.Count < 2)
                    continue;

                if (!TryConvertArcGroupToCircle(group, out var circle))
                    continue;

                model.AddEdgeCircle(circle);

                foreach (var item in group)
                    consumedArcs.Add(item.Arc);
            }

            if (consumedArcs.Count == 0)
                return;

            model.RemoveEdgeArcs(consumedArcs);
        }

        private static List<List<ArcInfo>> GroupBySameCircle(List<ArcInfo> arcs)
        {
            var groups = new List<List<ArcInfo>>();

            foreach (var arc in arcs)
            {
                // Each arc is compared only with the first member of each group and joins the
                // first group that matches, so membership can depend on arc order.
                var group = groups.FirstOrDefault(g => SameCircle(g[0], arc));
                if (group == null)
                {
                    group = new List<ArcInfo>();
                    groups.Add(group);
                }

                group.Add(arc);
            }

            return groups;
        }

        private static bool TryConvertArcGroupToCircle(List<ArcInfo> group, out EdgeCircle circle)
        {
            circle = null;

            if (!TryOrderClosedArcGroup(group, out var ordered))
                return false;

            // Sixty-four segments per arc feed the closure and area checks below.
            var pts = PolygonizeOrderedArcGroup(ordered, 64);
            if (pts.Count < 3)
                return false;

            if (!NearlyEqual(pts[0], pts[pts.Count - 1]))
                return false;

            // The circle takes the group's averaged centre and radius rather than any single arc's
            // fit.
            double cx = group.Average(a => a.CX);
            double cy = group.Average(a => a.CY);
            double radius = group.Average(a => a.Radius);

            double area = Math.Abs(CalculateArea(pts));
            double expectedArea = Math.PI * radius * radius;

            if (expectedArea <= EPS)
                return false;

            // Rejects loops that close without covering the disc. For example, two copies of the
            // same half arc chain into a loop that retraces itself, with an area near zero. For
            // radius 10 the expected area is about 314.16, so the polygon must fall between about
            // 267.0 and 361.3.
            if (Math.Abs(area - expectedArea) / expectedArea > 0.15)
                return false;

            circle = new EdgeCircle(cx, cy, radius);
            return true;
        }

        /// <summary>
        /// Chains greedily. The first arc is kept forward, and each step takes the first remaining
        /// arc whose start (kept forward) or end (reversed) meets the current end. It fails when no
        /// arc connects or when the last end does not return to the first start. The caller's Count
        /// check guarantees remaining[0] exists.
        /// </summary>
        private static bool TryOrderClosedArcGroup(List<ArcInfo> group, out List<OrderedArcInfo> ordered)
        {
            ordered = new List<OrderedArcInfo>();

            var remaining = new List<ArcInfo>(group);

            var first = remaining[0];
            remaining.RemoveAt(0);

            ordered.Add(new OrderedArcInfo(first, false));

            while (remaining.Count > 0)
            {
                var prev = ordered[ordered.Count - 1];
                var currentEnd = GetEnd(prev);

                int foundIndex = -1;
                bool reversed = false;

                for (int i = 0; i < remaining.Count; i++)
                {
                    var item = remaining[i];

                    // Start is tested before end, so an arc touching at both ends is taken
                    // forward.
                    if (NearlyEqual(currentEnd, item.Start))
                    {
                        foundIndex = i;
                        reversed = false;
                        break;
                    }

                    if (NearlyEqual(currentEnd, item.End))
                    {
                        foundIndex = i;
                        reversed = true;
                        break;
                    }
                }

                if (foundIndex < 0)
                    return false;

                var next = remaining[foundIndex];
                remaining.RemoveAt(foundIndex);

                ordered.Add(new OrderedArcInfo(next, reversed));
            }

            var last = ordered[ordered.Count - 1];
            if (!NearlyEqual(GetEnd(last), GetStart(ordered[0])))
                return false;

            return true;
        }

        /// <summary>
        /// Flattens each arc through its start, middle and end points and reverses it where the
        /// chain runs it backwards. It drops the repeated joint point so consecutive arcs share one
        /// vertex. When the loop closes, the last point repeats the first.
        /// </summary>
        private static List<System.ValueTuple<double, double>> PolygonizeOrderedArcGroup(List<OrderedArcInfo> ordered, int segmentsPerArc)
        {
            var result = new List<System.ValueTuple<double, double>>();

            for (int i = 0; i < ordered.Count; i++)
            {
                var item = ordered[i];
                var arc = item.Info.Arc;

                var pts = GeometryMath.FlattenArc(
                    arc.SX, arc.SY,
                    arc.MX, arc.MY,
                    arc.EX, arc.EY,
                    segmentsPerArc);

                if (item.Reversed)
                    pts.Reverse();

                if (pts.Count == 0)
                    continue;

                if (result.Count > 0 && NearlyEqual(result[result.Count - 1], pts[0]))
                    pts.RemoveAt(0);

                result.AddRange(pts);
            }

            return result;
        }

        private static bool TryCreateArcInfo(EdgeArc arc, out ArcInfo info)
        {
            info = null;

            if (!TryCircleFromThreePoints(
                arc.SX, arc.SY,
                arc.MX, arc.MY,
                arc.EX, arc.EY,
                out double cx,
                out double cy,
                out double r))
            {
                return false;
            }

            info = new ArcInfo(arc, cx, cy, r);
            return true;
        }

        private static bool TryCircleFromThreePoints(
            double x1, double y1,
            double x2, double y2,
            double x3, double y3,
            out double cx,
            out double cy,
            out double radius)
        {
            cx = 0;
            cy = 0;
            radius = 0;

            // d is the determinant of the three points, twice their signed triangle area. A value
            // near zero means the points are collinear and no unique circle passes through them.
            double d = x1 * (y2 - y3) - y1 * (x2 - x3) + x2 * y3 - x3 * y2;
            if (Math.Abs(d) < EPS)
                return false;

            double a = x1 * x1 + y1 * y1;
            double b = x2 * x2 + y2 * y2;
            double c = x3 * x3 + y3 * y3;

            // Worked case: (1,0), (0,1) and (-1,0) give d = 2 and a = b = c = 1, so cx = 0, cy = 0
            // and the radius is 1.
            cx = (a * (y2 - y3) + b * (y3 - y1) + c * (y1 - y2)) / (2 * d);
            cy = (a * (x3 - x2) + b * (x1 - x3) + c * (x2 - x1)) / (2 * d);
            radius = Math.Sqrt((x1 - cx) * (x1 - cx) + (y1 - cy) * (y1 - cy));

            return radius > EPS;
        }

        private static bool SameCircle(ArcInfo a, ArcInfo b)
        {
            // Centre X, centre Y and radius must each differ by at most EPS.
            return
                Math.Abs(a.CX - b.CX) <= EPS &&
                Math.Abs(a.CY - b.CY) <= EPS &&
                Math.Abs(a.Radius - b.Radius) <= EPS;
        }

        private static bool NearlyEqual(System.ValueTuple<double, double> a, System.ValueTuple<double, double> b)
        {
            // Compares squared distances, so no square root is needed.
            return Dist2(a, b) <= EPS * EPS;
        }

        private static double Dist2(System.ValueTuple<double, double> a, System.ValueTuple<double, double> b)
        {
            double dx = a.Item1 - b.Item1;
            double dy = a.Item2 - b.Item2;
            return dx * dx + dy * dy;
        }

        /// <summary>
        /// Calculates the signed area of a polygon (positive for counter-clockwise)
        /// </summary>
        private static double CalculateArea(List<System.ValueTuple<double, double>> pts)
        {
            if (pts.Count < 3)
                return 0;

            double area = 0;
            for (int i = 0; i < pts.Count; i++)
            {
                var p1 = pts[i];
                var p2 = pts[(i + 1) % pts.Count];
                // Shoelace term, where the modulo wraps the last point to the first. A repeated
                // closing point adds a zero term.
                area += p1.Item1 * p2.Item2 - p2.Item1 * p1.Item2;
            }
            return area / 2.0;
        }

        private static System.ValueTuple<double, double> GetStart(OrderedArcInfo item)
        {
            // A reversed arc runs from its stored end to its stored start.
            return item.Reversed ? item.Info.End : item.Info.Start;
        }

        private static System.ValueTuple<double, double> GetEnd(OrderedArcInfo item)
        {
            return item.Reversed ? item.Info.Start : item.Info.End;
        }

        /// <summary>
        /// Pairs an edge arc with its fitted circle.
        /// </summary>
        private sealed class ArcInfo
        {
            public EdgeArc Arc { get; }

            public double CX { get; }
            public double CY { get; }
            public double Radius { get; }

            public System.ValueTuple<double, double> Start => (Arc.SX, Arc.SY);
            public System.ValueTuple<double, double> Mid => (Arc.MX, Arc.MY);
            public System.ValueTuple<double, double> End => (Arc.EX, Arc.EY);

            public ArcInfo(EdgeArc arc, double cx, double cy, double radius)
            {
                Arc = arc;
                CX = cx;
                CY = cy;
                Radius = radius;
            }
        }

        /// <summary>
        /// Marks whether an arc is traversed from end to start within a chain.
        /// </summary>
        private sealed class OrderedArcInfo
        {
            public ArcInfo Info { get; }
            public bool Reversed { get; }

            public OrderedArcInfo(ArcInfo info, bool reversed)
            {
                Info = info;
                Reversed = reversed;
            }
        }
    }
}
