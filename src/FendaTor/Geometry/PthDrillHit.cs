namespace FendaTor.Geometry;

/// <summary>
/// Represents an Excellon drill hit attributed to a plated through-hole pad.
/// </summary>
public sealed class PthDrillHit
{
    public double X { get; }
    public double Y { get; }
    public double Diameter { get; }
    /// <summary>
    /// The Excellon tool number this hit is drilled with.
    /// </summary>
    public int ToolNumber { get; }

    public PthDrillHit(double x, double y, double diameter, int toolNumber)
    {
        X = x;
        Y = y;
        Diameter = diameter;
        ToolNumber = toolNumber;
    }
}
