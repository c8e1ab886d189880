namespace FendaTor.Cnc.SurfaceMapping;

/// <summary>
/// Represents a triangulated surface from sampled <see cref="SurfaceMapPoint"/> values.
/// The mesh uses its sampled X, Y, and Z coordinates directly, without applying any transform.
/// </summary>
public sealed class SurfaceMesh
{
    /// <summary>
    /// Initializes a new immutable surface mesh.
    /// </summary>
    /// <param name="vertices">The mesh vertices, representing sampled surface points in probe coordinates.</param>
    /// <param name="triangles">The vertex indices that form each triangle.</param>
    /// <param name="columns">The number of sampled X coordinates represented by the mesh.</param>
    /// <param name="rows">The number of sampled Y coordinates represented by the mesh.</param>
    public SurfaceMesh(IReadOnlyList<SurfaceMapPoint> vertices, IReadOnlyList<SurfaceMeshTriangle> triangles, int columns, int rows)
    {
        // The mesh keeps the lists it is given without copying them and does not check them
        // against columns and rows; SurfaceMeshBuilder is what makes them agree.
        Vertices = vertices ?? throw new ArgumentNullException(nameof(vertices));
        Triangles = triangles ?? throw new ArgumentNullException(nameof(triangles));
        // Columns and rows are stored as given, with no range check.
        Columns = columns;
        Rows = rows;
    }

    /// <summary>
    /// Gets the mesh vertices in row-major order: all columns in Y probe line 0, then Y probe line 1, etc.
    /// Each vertex preserves its sampled X, Y, and Z coordinates.
    /// </summary>
    public IReadOnlyList<SurfaceMapPoint> Vertices { get; }

    /// <summary>
    /// Gets the triangle indices, with each triangle's vertices stored in its natural winding order.
    /// </summary>
    public IReadOnlyList<SurfaceMeshTriangle> Triangles { get; }

    /// <summary>Gets the number of sampled X columns.</summary>
    public int Columns { get; }

    /// <summary>Gets the number of sampled Y rows.</summary>
    public int Rows { get; }
}
