/*
 * Silkscreen arc defined by start, mid and end points plus a stroke width. The constructor
 * computes the center, radius, start angle and sweep once from those three points through
 * GeometryMath.ComputeFrom3Points. Every property is get-only, so the derived values stay
 * consistent with the stored points. Start, Mid and End expose the coordinates as tuples.
 */
using FendaTor.Utils;

namespace FendaTor.Geometry.Silkscreen;

public sealed class SilkscreenArc : SilkscreenPrimitive
{
    public double SX { get; }
    public double SY { get; }
    public double MX { get; }
    public double MY { get; }
    public double EX { get; }
    public double EY { get; }
    public double Width { get; }
    public double CX { get; }
    public double CY { get; }
    public double Radius { get; }
    public double StartAngleDeg { get; }
    public double SweepAngleDeg { get; }

    public (double X, double Y) Start => (SX, SY);
    public (double X, double Y) Mid => (MX, MY);
    public (double X, double Y) End => (EX, EY);

    public SilkscreenArc(
        double sx, double sy,
        double mx, double my,
        double ex, double ey,
        double width)
    {
        SX = sx;
        SY = sy;
        MX = mx;
        MY = my;
        EX = ex;
        EY = ey;
        Width = width;

        GeometryMath.ComputeFrom3Points(
            SX, SY,
            MX, MY,
            EX, EY,
            out double cx,
            out double cy,
            out double radius,
            out double startAngleDeg,
            out double sweepAngleDeg);

        CX = cx;
        CY = cy;
        Radius = radius;
        StartAngleDeg = startAngleDeg;
        SweepAngleDeg = sweepAngleDeg;
    }
}
