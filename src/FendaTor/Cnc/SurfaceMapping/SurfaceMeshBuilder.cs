namespace FendaTor.Cnc.SurfaceMapping;

/// <summary>
/// Builds a triangulated mesh from a rectangular <see cref="SurfaceMap"/> probe grid.
/// The surface map is not modified and all sampled coordinates are used unchanged.
/// </summary>
public sealed class SurfaceMeshBuilder
{
    /// <summary>
    /// Builds a triangulated mesh from a rectangular X/Y surface map.
    /// Probe points are expected to form a complete grid; missing or extra points are rejected.
    /// </summary>
    /// <param name="surfaceMap">The sampled surface points to triangulate.</param>
    /// <returns>A mesh with vertices stored in row-major order and consistently wound triangles.</returns>
    public SurfaceMesh Build(SurfaceMap surfaceMap)
    {
        ArgumentNullException.ThrowIfNull(surfaceMap);

        // Columns and rows come from the distinct sorted X and Y values, so a 3 × 2 grid needs
        // exactly 6 points; exact floating-point equality decides which values count as the same
        // column or row.
        var columns = surfaceMap.Points.Select(point => point.X).Distinct().Order().ToArray();
        var rows = surfaceMap.Points.Select(point => point.Y).Distinct().Order().ToArray();
        // Checked multiplication throws on overflow instead of wrapping into a misleading expected
        // count.
        var expectedCount = checked(columns.Length * rows.Length);

        // A matching count alone does not prove the grid is complete, since a duplicate can stand
        // in for a missing point; the lookup below catches that case.
        if (surfaceMap.Points.Count != expectedCount)
        {
            throw new InvalidOperationException(
                $"A rectangular {columns.Length} × {rows.Length} probe grid requires {expectedCount} points, but the map contains {surfaceMap.Points.Count}.");
        }

        // ToDictionary throws on a duplicate (X, Y) pair, so a repeated probe point is rejected
        // here.
        var pointsByCoordinate = surfaceMap.Points.ToDictionary(point => (point.X, point.Y));
        var vertices = new List<SurfaceMapPoint>(expectedCount);

        foreach (var y in rows)
        {
            foreach (var x in columns)
            {
                if (!pointsByCoordinate.TryGetValue((x, y), out var point))
                {
                    throw new InvalidOperationException($"The probe grid is missing point ({x}, {y}).");
                }

                vertices.Add(point); // Preserve the original X, Y, and Z values.
            }
        }

        // Each grid cell gives two triangles; with a single row or column the product is zero, so
        // no triangles are made. The Math.Max keeps the capacity from going negative when the grid
        // has no points.
        var triangles = new List<SurfaceMeshTriangle>(Math.Max(0, (columns.Length - 1) * (rows.Length - 1) * 2));
        for (var row = 0; row < rows.Length - 1; row++)
        {
            for (var column = 0; column < columns.Length - 1; column++)
            {
                // In a 3-column grid, cell (row 1, column 0) gives topLeft 3, topRight 4,
                // bottomLeft 6 and bottomRight 7.
                var topLeft = row * columns.Length + column;
                var topRight = topLeft + 1;
                var bottomLeft = topLeft + columns.Length;
                var bottomRight = bottomLeft + 1;

                // Both triangles share the diagonal from top-left to bottom-right,
                // and both use the same row-major winding order.
                triangles.Add(new SurfaceMeshTriangle(topLeft, topRight, bottomRight));
                triangles.Add(new SurfaceMeshTriangle(topLeft, bottomRight, bottomLeft));
            }
        }

        return new SurfaceMesh(vertices.AsReadOnly(), triangles.AsReadOnly(), columns.Length, rows.Length);
    }
}
