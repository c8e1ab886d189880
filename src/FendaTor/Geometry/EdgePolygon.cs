/*
 * Polygon outline that copies the given points into its own list at construction.
 */
using System.Collections.Generic;
using System.Linq;

namespace FendaTor.Geometry;

public sealed class EdgePolygon
{
    public IReadOnlyList<(double X, double Y)> Points { get; }
    public EdgePolygon(IEnumerable<(double X, double Y)> points) => Points = points.ToList();
}
