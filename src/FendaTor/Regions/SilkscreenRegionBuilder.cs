using FendaTor.Geometry.Silkscreen;

namespace FendaTor.Regions;

/// <summary>
/// Builds silkscreen regions that mirror the copper artwork's splitting, per
/// its specification: every silkscreen region uses its side's single copper
/// layer name, and each side yields one region. No electrical connectivity
/// gates marking artwork.
/// </summary>
public static class SilkscreenRegionBuilder
{
    public static SilkscreenRegionSet Build(SilkscreenArtwork artwork)
    {
        ArgumentNullException.ThrowIfNull(artwork);

        // Front artwork maps to F.Cu and back artwork to B.Cu, matching the names BuildSurfaces
        // uses.
        return new SilkscreenRegionSet(
            BuildForLayer("F.Cu", artwork.Front),
            BuildForLayer("B.Cu", artwork.Back));
    }

    private static IReadOnlyList<SilkscreenRegion> BuildForLayer(
        string layer,
        IReadOnlyList<SilkscreenPrimitive> primitives)
    {
        // A side with no primitives yields no region at all rather than an empty one.
        if (primitives.Count == 0)
        {
            return Array.Empty<SilkscreenRegion>();
        }

        var region = new SilkscreenRegion(layer);
        foreach (SilkscreenPrimitive primitive in primitives)
        {
            region.Add(primitive);
        }

        // All primitives of a side go into a single region.
        return new[] { region };
    }
}
