/*
 * Full-circle edge primitive whose Start and End are the same point, offset by Radius along X from
 * CX,CY, so Reverse has nothing to swap.
 */
namespace FendaTor.Geometry;

public sealed class EdgeCircle : IEdgePrimitive
{
    public double CX { get; }
    public double CY { get; }
    public double Radius { get; }

    public EdgeCircle(double cx, double cy, double radius)
    {
        CX = cx; CY = cy; Radius = radius;
    }

    public (double, double) Start => (CX + Radius, CY);
    public (double, double) End => (CX + Radius, CY);
    public void Reverse() { }
}
