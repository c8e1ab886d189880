/*
 * Immutable silkscreen line segment with two endpoints and a width. Start and End are tuple views
 * built from the coordinate fields.
 */
namespace FendaTor.Geometry.Silkscreen;

public sealed class SilkscreenLine : SilkscreenPrimitive
{
    public double X1 { get; }
    public double Y1 { get; }
    public double X2 { get; }
    public double Y2 { get; }
    public double Width { get; }

    public (double X, double Y) Start => (X1, Y1);
    public (double X, double Y) End => (X2, Y2);

    public SilkscreenLine(double x1, double y1, double x2, double y2, double width)
    {
        X1 = x1;
        Y1 = y1;
        X2 = x2;
        Y2 = y2;
        Width = width;
    }
}
