/*
 * Represents a contouring toolpath as a tool id plus an ordered list of contours, each a point
 * path carrying its own tool diameter.
 */
using FendaTor.Cam.Manufacturing;

namespace FendaTor.Cam.Toolpaths;

public class Toolpath : IManufacturingToolpath
{
    public int ToolId { get; set; }
    public List<ToolpathContour> Contours { get; } = new();
    public JobType JobType => JobType.Contouring;
}

public class ToolpathContour
{
    public List<(double X, double Y)> Path { get; } = new();
    public double ToolDiameter { get; set; }
}
