/*
 * Silkscreen polyline whose points are copied into a new list at construction. Null points throws;
 * the point count is not checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FendaTor.Geometry.Silkscreen;

public sealed class SilkscreenCurve : SilkscreenPrimitive
{
    public IReadOnlyList<(double X, double Y)> Points { get; }
    public double Width { get; }

    public SilkscreenCurve(IEnumerable<(double X, double Y)> points, double width)
    {
        ArgumentNullException.ThrowIfNull(points);

        Points = points.ToList();
        Width = width;
    }
}
