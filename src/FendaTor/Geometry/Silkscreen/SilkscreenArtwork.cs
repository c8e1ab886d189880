/*
 * Collects silkscreen primitives into separate front and back lists. Add routes each primitive by
 * side, and Front and Back expose those lists read-only.
 */
using System;
using System.Collections.Generic;

namespace FendaTor.Geometry.Silkscreen;

/// <summary>
/// Side-aware silkscreen primitive collection imported from a KiCad footprint.
/// </summary>
public sealed class SilkscreenArtwork
{
    private readonly List<SilkscreenPrimitive> _front = new();
    private readonly List<SilkscreenPrimitive> _back = new();

    public IReadOnlyList<SilkscreenPrimitive> Front => _front;
    public IReadOnlyList<SilkscreenPrimitive> Back => _back;

    /// <summary>
    /// A null primitive or an undefined side value throws. Primitives keep their insertion order
    /// within each side, and later additions show through the Front and Back views.
    /// </summary>
    public void Add(SilkscreenSide side, SilkscreenPrimitive primitive)
    {
        ArgumentNullException.ThrowIfNull(primitive);

        switch (side)
        {
            case SilkscreenSide.Front:
                _front.Add(primitive);
                break;
            case SilkscreenSide.Back:
                _back.Add(primitive);
                break;
            default:
                throw new ArgumentOutOfRangeException(nameof(side), side, "Unknown silkscreen side.");
        }
    }
}
