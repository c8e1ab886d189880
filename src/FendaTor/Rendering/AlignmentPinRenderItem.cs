/*
 * Stores a point and a diameter as read-only doubles, set once through the primary constructor,
 * with no behavior of its own.
 */
using System.Drawing.Drawing2D;
using System.Numerics;
using FendaTor.Geometry;
using FendaTor.Rendering;
using FendaTor.Utils;
using FendaTor.ViewModel;


namespace FendaTor.Rendering;

public sealed class AlignmentPinRenderItem(double x, double y, double diameter)
{
    public double X { get; } = x;
    public double Y { get; } = y;
    public double Diameter { get; } = diameter;
}
