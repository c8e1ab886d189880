using System;
using System.Collections.Generic;

namespace FendaTor.Utils;

/// <summary>
/// Shared arc, curve and point helpers. Angles follow Math.Atan2 in model coordinates: degrees
/// from +X towards +Y, and a positive sweep runs the same way.
/// </summary>
public static class GeometryMath
{
    private const double EPS = 1e-12;

    public static double Distance((double X, double Y) a, (double X, double Y) b)
    {
        var dx = b.X - a.X;
        var dy = b.Y - a.Y;
        return Math.Sqrt(dx * dx + dy * dy);
    }

    public static (double X, double Y) Lerp((double X, double Y) a, (double X, double Y) b, double t)
        => (a.X + (b.X - a.X) * t, a.Y + (b.Y - a.Y) * t);

    /// <summary>
    /// Brings an angle in radians into [0, 2π).
    /// </summary>
    public static double NormalizeRad(double angle)
    {
        double twoPi = 2.0 * Math.PI;
        angle %= twoPi;
        if (angle < 0)
            angle += twoPi;
        return angle >= twoPi ? 0.0 : angle;
    }

    /// <summary>
    /// The axis extremes of the circle around (cx, cy) that the arc with the given start angle and
    /// signed sweep (as ComputeFrom3Points gives them) passes, for bounds that follow the arc itself.
    /// </summary>
    public static IEnumerable<(double X, double Y)> ArcAxisExtremes(
        double cx, double cy, double radius, double startAngleDeg, double sweepAngleDeg)
    {
        double start = startAngleDeg * Math.PI / 180.0;
        double sweep = sweepAngleDeg * Math.PI / 180.0;
        for (int q = 0; q < 4; q++)
        {
            double a = q * Math.PI / 2.0;
            // How far the extreme lies from the start, going the arc's way round.
            double along = NormalizeRad(sweep >= 0 ? a - start : start - a);
            if (along <= Math.Abs(sweep))
                yield return (cx + radius * Math.Cos(a), cy + radius * Math.Sin(a));
        }
    }

    /// <summary>
    /// Circle through start, mid and end, with the start angle and the signed sweep that runs from
    /// start through mid to end. Start equal to end gives a full turn. Collinear points have no
    /// circle: the center is then the middle of start and end and the sweep is zero.
    /// </summary>
    public static void ComputeFrom3Points(
        double sx, double sy,
        double mx, double my,
        double ex, double ey,
        out double cx,
        out double cy,
        out double radius,
        out double startAngleDeg,
        out double sweepAngleDeg)
    {
        bool closed = Math.Abs(sx - ex) < 1e-9 && Math.Abs(sy - ey) < 1e-9;

        if (closed)
        {
            // Start and mid are then the ends of a diameter.
            cx = (sx + mx) / 2.0;
            cy = (sy + my) / 2.0;
        }
        else
        {
            double d = 2.0 * (sx * (my - ey) + mx * (ey - sy) + ex * (sy - my));
            if (Math.Abs(d) < EPS)
            {
                cx = (sx + ex) / 2.0;
                cy = (sy + ey) / 2.0;
                radius = Distance((sx, sy), (cx, cy));
                startAngleDeg = Math.Atan2(sy - cy, sx - cx) * 180.0 / Math.PI;
                sweepAngleDeg = 0.0;
                return;
            }

            double s2 = sx * sx + sy * sy;
            double m2 = mx * mx + my * my;
            double e2 = ex * ex + ey * ey;
            cx = (s2 * (my - ey) + m2 * (ey - sy) + e2 * (sy - my)) / d;
            cy = (s2 * (ex - mx) + m2 * (sx - ex) + e2 * (mx - sx)) / d;
        }

        radius = Distance((sx, sy), (cx, cy));

        double aStart = Math.Atan2(sy - cy, sx - cx);
        double aMid = Math.Atan2(my - cy, mx - cx);
        double aEnd = Math.Atan2(ey - cy, ex - cx);

        double sweep;
        if (closed)
        {
            sweep = 2.0 * Math.PI;
        }
        else
        {
            double toEnd = NormalizeRad(aEnd - aStart);
            double toMid = NormalizeRad(aMid - aStart);
            // Counterclockwise when the mid point comes before the end going counterclockwise,
            // otherwise clockwise the other way round.
            sweep = toMid <= toEnd ? toEnd : toEnd - 2.0 * Math.PI;
        }

        startAngleDeg = aStart * 180.0 / Math.PI;
        sweepAngleDeg = sweep * 180.0 / Math.PI;
    }

    /// <summary>
    /// The point halfway along the arc from start to end around the given center, in the given
    /// direction. Start equal to end is a full turn.
    /// </summary>
    public static (double X, double Y) ComputeArcMidPointFromCenter(
        double sx, double sy,
        double ex, double ey,
        double cx, double cy,
        bool clockwise)
    {
        double radius = Distance((sx, sy), (cx, cy));
        double aStart = Math.Atan2(sy - cy, sx - cx);
        double aEnd = Math.Atan2(ey - cy, ex - cx);

        double sweep = clockwise
            ? -NormalizeRad(aStart - aEnd)
            : NormalizeRad(aEnd - aStart);
        if (Math.Abs(sweep) <= EPS)
            sweep = clockwise ? -2.0 * Math.PI : 2.0 * Math.PI;

        double aMid = aStart + sweep / 2.0;
        return (cx + radius * Math.Cos(aMid), cy + radius * Math.Sin(aMid));
    }

    /// <summary>
    /// Polyline of segments + 1 points along the arc through start, mid and end; the first and last
    /// points are exactly start and end. Collinear points give the straight line.
    /// </summary>
    public static List<(double X, double Y)> FlattenArc(
        double sx, double sy,
        double mx, double my,
        double ex, double ey,
        int segments)
    {
        segments = Math.Max(1, segments);
        ComputeFrom3Points(sx, sy, mx, my, ex, ey,
            out double cx, out double cy, out double radius, out double startDeg, out double sweepDeg);

        var points = new List<(double X, double Y)>(segments + 1) { (sx, sy) };

        if (Math.Abs(sweepDeg) < 1e-9)
        {
            points.Add((ex, ey));
            return points;
        }

        double start = startDeg * Math.PI / 180.0;
        double sweep = sweepDeg * Math.PI / 180.0;
        for (int i = 1; i < segments; i++)
        {
            double a = start + sweep * i / segments;
            points.Add((cx + radius * Math.Cos(a), cy + radius * Math.Sin(a)));
        }
        points.Add((ex, ey));
        return points;
    }

    /// <summary>
    /// Samples a cubic Bezier at segments + 1 evenly spaced parameter values, from p0 to p3.
    /// </summary>
    public static List<(double X, double Y)> BuildCubicCurve(
        (double X, double Y) p0,
        (double X, double Y) p1,
        (double X, double Y) p2,
        (double X, double Y) p3,
        int segments)
    {
        segments = Math.Max(1, segments);
        var points = new List<(double X, double Y)>(segments + 1);
        for (int i = 0; i <= segments; i++)
        {
            double t = (double)i / segments;
            double u = 1.0 - t;
            double b0 = u * u * u;
            double b1 = 3.0 * u * u * t;
            double b2 = 3.0 * u * t * t;
            double b3 = t * t * t;
            points.Add((
                b0 * p0.X + b1 * p1.X + b2 * p2.X + b3 * p3.X,
                b0 * p0.Y + b1 * p1.Y + b2 * p2.Y + b3 * p3.Y));
        }
        return points;
    }
}
