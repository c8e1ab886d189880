/*
 * A two-point edge segment whose endpoints can be swapped in place, so Start and End exchange
 * after Reverse without creating a new object.
 */
using FendaTor.Geometry;

public sealed class EdgeLine : IEdgePrimitive
{
    public double X1 { get; private set; }
    public double Y1 { get; private set; }
    public double X2 { get; private set; }
    public double Y2 { get; private set; }

    public EdgeLine(double x1, double y1, double x2, double y2)
    {
        X1 = x1; Y1 = y1;
        X2 = x2; Y2 = y2;
    }

    // IEdgePrimitive
    public (double, double) Start => (X1, Y1);
    public (double, double) End => (X2, Y2);

    public void Reverse()
    {
        (X1, X2) = (X2, X1);
        (Y1, Y2) = (Y2, Y1);
    }
}
