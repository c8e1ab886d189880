/*
 * Edge primitive for an arc through SX/SY, MX/MY and EX/EY that exposes Start and End as tuples
 * and caches CX, CY, Radius and the angles from GeometryMath.ComputeFrom3Points. The cached values
 * are read-only outside the class and change only in Recalculate, which the constructor and
 * Reverse call. Direct writes to the public point fields need a Recalculate afterwards.
 */
namespace FendaTor.Geometry;

public sealed class EdgeArc : IEdgePrimitive
{
    public double SX;
    public double SY;
    public double MX;
    public double MY;
    public double EX;
    public double EY;

    public double CX { get; private set; }
    public double CY { get; private set; }
    public double Radius { get; private set; }
    public double StartAngleDeg { get; private set; }
    public double SweepAngleDeg { get; private set; }

    public EdgeArc(double sx, double sy, double mx, double my, double ex, double ey)
    {
        SX = sx; SY = sy;
        MX = mx; MY = my;
        EX = ex; EY = ey;
        Recalculate();
    }

    public (double, double) Start => (SX, SY);
    public (double, double) End => (EX, EY);

    public void Reverse()
    {
        double tmp = EX; EX = SX; SX = tmp;
        tmp = EY; EY = SY; SY = tmp;
        Recalculate();
    }

    public void Recalculate()
    {
        Utils.GeometryMath.ComputeFrom3Points(
            SX, SY, MX, MY, EX, EY,
            out double cx,
            out double cy,
            out double r,
            out double startDeg,
            out double sweepDeg);

        CX = cx;
        CY = cy;
        Radius = r;
        StartAngleDeg = startDeg;
        SweepAngleDeg = sweepDeg;
    }
}
