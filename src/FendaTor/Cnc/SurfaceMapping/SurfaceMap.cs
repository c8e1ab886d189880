namespace FendaTor.Cnc.SurfaceMapping;

/// <summary>
/// An immutable, validated snapshot of probed surface-height data.
/// The snapshot has no UI, filesystem, or hardware dependencies.
/// </summary>
public sealed class SurfaceMap
{
    /// <summary>
    /// Creates a snapshot from one or more XY-unique probe points.
    /// </summary>
    public SurfaceMap(IEnumerable<SurfaceMapPoint> points, string? sourceName = null)
    {
        ArgumentNullException.ThrowIfNull(points);

        // Materialised once so a lazy or single-pass sequence is enumerated only here; the checks,
        // the stored list and the bounds all read this same array.
        SurfaceMapPoint[] pointArray = points.ToArray();
        // An empty map has no bounds: Min and Max would throw on an empty sequence.
        if (pointArray.Length == 0)
        {
            throw new ArgumentException("A surface map must contain at least one point.", nameof(points));
        }

        // XY must be unique because each position carries one height; equality is exact double
        // comparison, so 1.0 and 1.0000001 count as different points.
        var duplicate = pointArray
            .GroupBy(point => (point.X, point.Y))
            .FirstOrDefault(group => group.Count() > 1);
        if (duplicate is not null)
        {
            throw new ArgumentException(
                $"The surface map contains duplicate XY coordinate ({duplicate.Key.X}, {duplicate.Key.Y}).",
                nameof(points));
        }

        // The wrapper exposes the array read-only; it is never modified after this point.
        Points = Array.AsReadOnly(pointArray);
        // Null becomes an empty label, so SourceName is never null.
        SourceName = sourceName?.Trim() ?? string.Empty;
        // Each axis is reduced independently, so MinX and MinZ may come from different points. A
        // single point yields zero Width, Height and ZRange.
        Bounds = new SurfaceMapBounds(
            pointArray.Min(point => point.X),
            pointArray.Min(point => point.Y),
            pointArray.Min(point => point.Z),
            pointArray.Max(point => point.X),
            pointArray.Max(point => point.Y),
            pointArray.Max(point => point.Z));
    }

    /// <summary>
    /// Immutable probe samples.
    /// </summary>
    public IReadOnlyList<SurfaceMapPoint> Points { get; }

    /// <summary>
    /// Human-readable source label, usually a filename.
    /// </summary>
    public string SourceName { get; }

    /// <summary>
    /// Axis-aligned extents of <see cref="Points"/>.
    /// </summary>
    public SurfaceMapBounds Bounds { get; }
}

/// <summary>
/// A three-dimensional point in the CNC work-coordinate system.
/// </summary>
public readonly record struct SurfaceMapPoint
{
    /// <summary>
    /// Creates a finite point.
    /// </summary>
    public SurfaceMapPoint(double x, double y, double z)
    {
        // NaN and infinities are rejected here, so every stored point, and therefore every bound,
        // is finite.
        if (!double.IsFinite(x)) throw new ArgumentOutOfRangeException(nameof(x));
        if (!double.IsFinite(y)) throw new ArgumentOutOfRangeException(nameof(y));
        if (!double.IsFinite(z)) throw new ArgumentOutOfRangeException(nameof(z));

        X = x;
        Y = y;
        Z = z;
    }

    /// <summary>Machine X position.</summary>
    public double X { get; }

    /// <summary>Machine Y position.</summary>
    public double Y { get; }

    /// <summary>Surface height.</summary>
    public double Z { get; }
}

/// <summary>
/// Axis-aligned map extents.
/// </summary>
public readonly record struct SurfaceMapBounds(double MinX, double MinY, double MinZ, double MaxX, double MaxY, double MaxZ)
{
    /// <summary>
    /// Width along X.
    /// </summary>
    public double Width => MaxX - MinX;

    /// <summary>
    /// Height along Y.
    /// </summary>
    public double Height => MaxY - MinY;

    /// <summary>
    /// Surface height range.
    /// </summary>
    public double ZRange => MaxZ - MinZ;
}
