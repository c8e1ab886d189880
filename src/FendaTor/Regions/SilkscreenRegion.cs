using FendaTor.Geometry.Silkscreen;

namespace FendaTor.Regions;

/// <summary>
/// A silkscreen region grouped by target layer. Strokes, fills and text
/// become non-electrical powder surfaces.
/// </summary>
public sealed class SilkscreenRegion
{
    /// <summary>
    /// The layer name is required; merges compare it ignoring case.
    /// </summary>
    public SilkscreenRegion(string layer)
    {
        if (string.IsNullOrWhiteSpace(layer))
        {
            throw new ArgumentException("A silkscreen layer is required.", nameof(layer));
        }

        Layer = layer;
    }

    public string Layer { get; }

    public List<SilkscreenPrimitive> Primitives { get; } = new();

    /// <summary>
    /// Non-electrical silkscreen surfaces emitted by the builder.
    /// </summary>
    public List<SilkscreenSurface> Surfaces { get; } = new();

    public void Add(SilkscreenPrimitive primitive)
    {
        ArgumentNullException.ThrowIfNull(primitive);
        Primitives.Add(primitive);
    }

    /// <summary>
    /// Absorbs artwork belonging to the same output layer. Silkscreen uses the
    /// artwork grouping, not the copper connected-component partition.
    /// </summary>
    public void Absorb(SilkscreenRegion other)
    {
        ArgumentNullException.ThrowIfNull(other);
        // Only regions of the same layer may merge; others throw and leave this region unchanged.
        if (!string.Equals(Layer, other.Layer, StringComparison.OrdinalIgnoreCase))
        {
            throw new InvalidOperationException(
                $"Cannot merge silkscreen regions from layers '{Layer}' and '{other.Layer}'.");
        }

        Primitives.AddRange(other.Primitives);
        // Existing surfaces are copied as they are, not rebuilt; a later BuildSurfaces call
        // replaces them.
        Surfaces.AddRange(other.Surfaces);
    }

    public override string ToString()
    {
        return $"SilkscreenRegion[{Layer}] Primitives={Primitives.Count} Surfaces={Surfaces.Count}";
    }
}
