using System.Numerics;


namespace FendaTor.Geometry;

/// <summary>
/// Represents a segment of a trace in a PCB design.
/// </summary>
public class Segment
{
    /// <summary>
    /// Start and End are settable so that Reverse can swap them in place.
    /// </summary>
    public Vector2 Start { get; set; }
    public Vector2 End { get; set; }
    public float Width { get; }
    public string Layer { get; }


    public Segment(Vector2 start, Vector2 end, float width, string layer)
    {
        Start = start;
        End = end;
        Width = width;
        Layer = layer;
    }


    /// <summary>
    /// Swaps the endpoints; width and layer stay as they are.
    /// </summary>
    public void Reverse()
    {
        var tmp = Start;
        Start = End;
        End = tmp;
    }
}
