/*
 * Holds an arc defined by the points SX/SY, MX/MY and EX/EY, along with Width, Layer and Net. It
 * caches CX, CY, Radius and the two angles that GeometryMath.ComputeFrom3Points derives from those
 * points. The constructor and Reverse both end by calling Recalculate, so the cached values match
 * the points after either one. Writing the public point fields directly leaves the cached values
 * stale until Recalculate is called again.
 */
using FendaTor.Utils;

namespace FendaTor.Geometry;

public sealed class ArcSegment
{
    public double SX;
    public double SY;
    public double MX;
    public double MY;
    public double EX;
    public double EY;

    public float Width;
    public string Layer;
    public string Net { get; set; } = string.Empty;

    public double CX { get; private set; }
    public double CY { get; private set; }
    public double Radius { get; private set; }
    public double StartAngleDeg { get; set; }
    public double SweepAngleDeg { get; set; }

    public ArcSegment(
        double sx,
        double sy,
        double mx,
        double my,
        double ex,
        double ey,
        float width,
        string layer,
        string net)
    {
        SX = sx;
        SY = sy;
        MX = mx;
        MY = my;
        EX = ex;
        EY = ey;
        Width = width;
        Layer = layer;
        Net = net;

        Recalculate();
    }

    /// <summary>
    /// MX/MY stays where it is, so only SX/SY and EX/EY trade places before the cached values are
    /// recomputed.
    /// </summary>
    public void Reverse()
    {
        double tmp;

        // swap start/end
        tmp = EX; EX = SX; SX = tmp;
        tmp = EY; EY = SY; SY = tmp;

        Recalculate();
    }

    public void Recalculate()
    {
        GeometryMath.ComputeFrom3Points(
            SX,
            SY,
            MX,
            MY,
            EX,
            EY,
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
