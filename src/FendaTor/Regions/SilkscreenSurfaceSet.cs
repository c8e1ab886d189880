namespace FendaTor.Regions;

/// <summary>
/// All non-electrical silkscreen powder surfaces for a board, split by side
/// exactly like copper cleanup output. Surfaces from wider silkscreen regions
/// occur once per region, matching the same physical extent on its side.
/// </summary>
public sealed class SilkscreenSurfaceSet
{
    public List<SilkscreenSurface> Top { get; } = new();

    public List<SilkscreenSurface> Bottom { get; } = new();

    /// <summary>
    /// Collects surfaces in region order; a surface shared by several regions is added once for
    /// each region.
    /// </summary>
    public static SilkscreenSurfaceSet FromRegions(SilkscreenRegionSet regions)
    {
        ArgumentNullException.ThrowIfNull(regions);

        var result = new SilkscreenSurfaceSet();
        foreach (SilkscreenRegion region in regions.Top)
        {
            result.Top.AddRange(region.Surfaces);
        }

        foreach (SilkscreenRegion region in regions.Bottom)
        {
            result.Bottom.AddRange(region.Surfaces);
        }

        return result;
    }
}
