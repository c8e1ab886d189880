/*
 * Declares the five pad shapes, from Circle to Trapezoid.
 */
namespace FendaTor.Geometry;

public enum PadShape
{
    Circle,
    Oval,
    Rect,
    RoundRect,
    Trapezoid
}
