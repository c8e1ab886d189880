/*
 * Mutable via data with position, drill, size and net name, where the net defaults to an empty
 * string.
 */
namespace FendaTor.Geometry;


public class Via
{
    public double X { get; set; }
    public double Y { get; set; }
    public double Drill { get; set; }
    public double Size { get; set; }
    public string Net { get; set; } = string.Empty;
}
