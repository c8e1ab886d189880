/*
 * Immutable silkscreen circle holding center, radius, stroke width and fill flag, all stored
 * exactly as given without validation.
 */
namespace FendaTor.Geometry.Silkscreen;

public sealed class SilkscreenCircle : SilkscreenPrimitive
{
    public double CX { get; }
    public double CY { get; }
    public double Radius { get; }
    public double Width { get; }
    public bool Filled { get; }

    public SilkscreenCircle(double cx, double cy, double radius, double width, bool filled)
    {
        CX = cx;
        CY = cy;
        Radius = radius;
        Width = width;
        Filled = filled;
    }
}
