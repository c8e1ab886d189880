/*
 * Edge primitive made of a point list, with Start and End taken from the first and last points;
 * Reverse flips the caller's list in place, since the list is not copied.
 */
using System.Collections.Generic;


namespace FendaTor.Geometry;

public sealed class EdgeCurve : IEdgePrimitive
{
    public List<(double X, double Y)> Points { get; }
    public EdgeCurve(List<(double X, double Y)> points) => Points = points;

    public (double, double) Start => Points[0];
    public (double, double) End => Points[^1];
    public void Reverse() => Points.Reverse();
}
