namespace FendaTor.Regions;

/// <summary>
/// Silkscreen regions grouped by output layer, mirroring the copper
/// artwork's one-region-per-layer-per-side structure.
/// </summary>
public sealed class SilkscreenRegionSet
{
    public SilkscreenRegionSet(
        IReadOnlyList<SilkscreenRegion> top,
        IReadOnlyList<SilkscreenRegion> bottom)
    {
        // Both lists are required; an empty list stands for a side with no artwork.
        Top = top ?? throw new ArgumentNullException(nameof(top));
        Bottom = bottom ?? throw new ArgumentNullException(nameof(bottom));
    }

    public IReadOnlyList<SilkscreenRegion> Top { get; }

    public IReadOnlyList<SilkscreenRegion> Bottom { get; }
}
