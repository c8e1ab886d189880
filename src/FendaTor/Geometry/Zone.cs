using System.Collections.Generic;
using System.Numerics;
using FendaTor.Regions;

namespace FendaTor.Geometry;






/// <summary>
/// Represents a copper pour zone in a PCB design, defined by a polygon outline and filled with copper.
/// </summary>
public class Zone
{
    public string Net { get; set; } = string.Empty;
    public string NetName { get; set; } = string.Empty;
    public double Clearance { get; set; }
    public double MinThickness { get; set; }
    public string Layer { get; set; } = string.Empty;
    public string Uuid { get; set; } = string.Empty;
    /// <summary>
    /// The outline as drawn, as opposed to FilledPolygons, which hold the computed copper fill.
    /// </summary>
    public List<Vector2> Polygon { get; set; } = new();
    public List<List<Vector2>> FilledPolygons { get; set; } = new();
    /// <summary>
    /// Copper surfaces derived for this zone, stored next to the raw fill.
    /// </summary>
    public List<CopperSurface> CleanSurfaces { get; set; } = new();
    public double ThermalGap { get; set; }
    public double ThermalBridgeWidth { get; set; }
}
