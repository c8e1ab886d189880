namespace FendaTor.Cnc.Camera;

/// <summary>
/// Represents a positive pixel resolution for a selected SVC camera configuration.
/// </summary>
public readonly record struct CameraResolution
{
    /// <summary>
    /// A zero or negative dimension is rejected, so every constructed resolution has positive width
    /// and height. A default instance is still 0 × 0 because it never runs this constructor.
    /// </summary>
    public CameraResolution(int width, int height)
    {
        if (width <= 0) throw new ArgumentOutOfRangeException(nameof(width));
        if (height <= 0) throw new ArgumentOutOfRangeException(nameof(height));
        Width = width;
        Height = height;
    }

    public int Width { get; }
    public int Height { get; }
    public override string ToString() => $"{Width} × {Height}";
}
