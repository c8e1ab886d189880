namespace FendaTor.Geometry;

/// <summary>
/// Represents a pad in KiCad, with its position, size, rotation, shape, drill and net.
/// </summary>
public class Pad
{
    public string Name { get; set; } = "";        // pad number
    public double X { get; set; }
    public double Y { get; set; }
    /// <summary>
    /// Absolute rotation, with the footprint rotation already included.
    /// </summary>
    public double RotationDeg { get; set; }       // absolute (already includes footprint rotation)
    public double SizeX { get; set; }
    public double SizeY { get; set; }
    /// <summary>
    /// Zero means SMD, with no drill.
    /// </summary>
    public double Drill { get; set; }             // 0 if SMD
    public PadShape Shape { get; set; }
    public string Layer { get; set; } = "";       // first layer in KiCad
    public double RoundRectRatio { get; set; }    // e.g. 0.25 = 25% of min(SizeX, SizeY)
    public double RectDeltaX { get; set; } = 0;   // chamfer/delta for rect with delta
    public double RectDeltaY { get; set; } = 0;   // chamfer/delta for rect with delta
    public string Net { get; set; } = string.Empty;
}
