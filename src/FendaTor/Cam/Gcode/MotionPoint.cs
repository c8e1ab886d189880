/*
 * A 2D point with value equality; DistanceTo is Euclidean, so (0,0) to (3,4) is 5.
 */
using System;

namespace FendaTor.Cam.Gcode;

public readonly record struct MotionPoint(double X, double Y)
{
    public bool IsFinite => double.IsFinite(X) && double.IsFinite(Y);

    public double DistanceTo(MotionPoint other)
    {
        double dx = other.X - X;
        double dy = other.Y - Y;

        return Math.Sqrt((dx * dx) + (dy * dy));
    }
}
