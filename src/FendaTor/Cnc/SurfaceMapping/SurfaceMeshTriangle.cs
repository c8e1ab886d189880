namespace FendaTor.Cnc.SurfaceMapping;

/// <summary>
/// Vertex indices of one triangle in a surface mesh.
/// </summary>
public readonly record struct SurfaceMeshTriangle(int A, int B, int C);
