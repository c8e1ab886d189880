/*
 * Describes filled copper areas as an outline polygon with optional hole polygons, and gathers
 * them per board side from the regions of a CopperRegionSet.
 */
using System.Collections.Generic;

namespace FendaTor.Regions;

public sealed class CopperSurface
{
    public string Id { get; }
    public bool IsElectrical { get; set; } = false;

    public IReadOnlyList<(double X, double Y)> Outline { get; }
    public IReadOnlyList<IReadOnlyList<(double X, double Y)>> Holes { get; }

    public CopperSurface(
        string id, 
        IReadOnlyList<(double X, double Y)> outline, 
        IReadOnlyList<IReadOnlyList<(double X, double Y)>>? holes = null)
    {
        Id = id;
        Outline = outline;
        // A null holes argument becomes an empty list, so Holes is never null.
        Holes = holes ?? new List<IReadOnlyList<(double X, double Y)>>();
    }
}

public sealed class CopperSurfaceSet
{
    /// <summary>
    /// Flattens each region's surfaces, in region order, into Top or Bottom.
    /// </summary>
    public static CopperSurfaceSet FromRegions(CopperRegionBuilder.CopperRegionSet regions)
    {
        var set = new CopperSurfaceSet();
        foreach (var r in regions.Top) set.Top.AddRange(r.Surfaces);
        foreach (var r in regions.Bottom) set.Bottom.AddRange(r.Surfaces);
        return set;
    }

    public List<CopperSurface> Top { get; } = new();
    public List<CopperSurface> Bottom { get; } = new();
}
