/*
 * Declares Gerber interpolation modes: linear, clockwise arc, or counter-clockwise arc.
 */
namespace FendaTor.Walker;

public enum GerberInterpolationMode
{
    Linear,
    ClockwiseArc,
    CounterClockwiseArc
}
