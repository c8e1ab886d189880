/*
 * Removes track segments that lie wholly under another segment on the same layer that is at least
 * as wide, so only the covering tracks remain. Filter compares every ordered pair, marks the
 * covered segments, then copies the rest in their original order. The containment test checks that
 * both ends of one centerline fall on the other centerline within a small tolerance. When two
 * segments cover each other exactly, the one with the lower index is kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using FendaTor.Geometry;

namespace FendaTor.Regions
{
    internal static class OverlappingTrackFilter
    {
        private const double PositionToleranceMm = 0.0001; // tiny numerical tolerance only
        private const double WidthToleranceMm = 0.0001;    // tiny numerical tolerance only

        public static IReadOnlyList<Segment> Filter(IReadOnlyList<Segment> segments)
        {
            // With fewer than two segments, or when nothing is suppressed below, the caller gets
            // back the same list instance rather than a copy.
            if (segments.Count < 2)
                return segments;

            var suppress = new bool[segments.Count];
            bool anySuppressed = false;

            for (int i = 0; i < segments.Count; i++)
            {
                var candidate = segments[i];
                for (int j = 0; j < segments.Count; j++)
                {
                    if (i == j)
                        continue;

                    var container = segments[j];
                    // Layer names must match exactly, including case.
                    if (!string.Equals(candidate.Layer, container.Layer, StringComparison.Ordinal))
                        continue;
                    // A candidate can be hidden only by a container that is no narrower than it,
                    // allowing for the width tolerance.
                    if (candidate.Width > container.Width + WidthToleranceMm)
                        continue;
                    if (!IsCenterlineContained(candidate, container))
                        continue;

                    // Suppress when the container strictly covers the candidate. When the two are
                    // duplicates (same width, and each centerline inside the other), suppress only
                    // the later one so that exactly one copy survives.
                    if (!(Math.Abs(candidate.Width - container.Width) <= WidthToleranceMm &&
                          IsCenterlineContained(container, candidate)) ||
                        j < i)
                    {
                        suppress[i] = true;
                        anySuppressed = true;
                        break;
                    }
                }
            }

            if (!anySuppressed)
                return segments;

            var kept = new List<Segment>(segments.Count);
            for (int i = 0; i < segments.Count; i++)
            {
                if (!suppress[i])
                    kept.Add(segments[i]);
            }

            return kept;
        }

        private static bool IsCenterlineContained(Segment candidate, Segment container)
        {
            var containerDirection = container.End - container.Start;
            double containerLengthSquared = Vector2.Dot(containerDirection, containerDirection);
            const double epsilon = 1e-8;

            // A near-zero-length container is treated as a point: the candidate counts as
            // contained only if both of its ends lie within 1e-4 (the square root of epsilon) of
            // that point.
            if (containerLengthSquared <= epsilon)
            {
                return Vector2.DistanceSquared(candidate.Start, container.Start) <= epsilon &&
                       Vector2.DistanceSquared(candidate.End, container.Start) <= epsilon;
            }

            double containerLength = Math.Sqrt(containerLengthSquared);
            return PointLiesOnSegment(candidate.Start, container, containerDirection, containerLengthSquared, containerLength) &&
                   PointLiesOnSegment(candidate.End, container, containerDirection, containerLengthSquared, containerLength);
        }

        private static bool PointLiesOnSegment(
            Vector2 point,
            Segment container,
            Vector2 containerDirection,
            double containerLengthSquared,
            double containerLength)
        {
            var toPoint = point - container.Start;
            // The cross product divided by the container length is the distance from the point to
            // the container's infinite line.
            double perpendicularDistance = Math.Abs(Cross(containerDirection, toPoint)) / containerLength;
            if (perpendicularDistance > PositionToleranceMm)
                return false;

            // t is the point's projection along the container, 0 at Start and 1 at End. Dividing
            // the tolerance by the length gives the same 0.0001 slack in distance past each end.
            // For a container from (0,0) to (10,0), the point (10.00005, 0.00005) is 0.00005 off
            // the line and has t = 1.000005, which is within 1.00001, so it counts.
            double t = Vector2.Dot(toPoint, containerDirection) / containerLengthSquared;
            double tTolerance = PositionToleranceMm / containerLength;
            return t >= -tTolerance && t <= 1.0 + tTolerance;
        }

        private static double Cross(Vector2 left, Vector2 right)
        {
            // The vector components are widened to double before multiplying, so the products are
            // computed in double precision.
            return (double)left.X * right.Y - (double)left.Y * right.X;
        }
    }
}
