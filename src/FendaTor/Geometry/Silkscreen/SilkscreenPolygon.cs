/*
 * Silkscreen polygon with a stroke width and fill flag. Its points are copied into a new list at
 * construction, and a null sequence throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FendaTor.Geometry.Silkscreen;

public sealed class SilkscreenPolygon : SilkscreenPrimitive
{
    public IReadOnlyList<(double X, double Y)> Points { get; }
    public double Width { get; }
    public bool Filled { get; }

    public SilkscreenPolygon(
        IEnumerable<(double X, double Y)> points,
        double width,
        bool filled)
    {
        ArgumentNullException.ThrowIfNull(points);

        Points = points.ToList();
        Width = width;
        Filled = filled;
    }
}
