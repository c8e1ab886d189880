/*
 * Silkscreen rectangle given as four corner points with a stroke width and fill flag; the corners
 * are stored as supplied.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FendaTor.Geometry.Silkscreen;

public sealed class SilkscreenRectangle : SilkscreenPrimitive
{
    public IReadOnlyList<(double X, double Y)> Corners { get; }
    public double Width { get; }
    public bool Filled { get; }

    public SilkscreenRectangle(
        IEnumerable<(double X, double Y)> corners,
        double width,
        bool filled)
    {
        ArgumentNullException.ThrowIfNull(corners);

        var resolved = corners.ToList();
        // The sequence is materialized first, so it is enumerated once. Only the count is
        // enforced; corner order and right angles are not checked.
        if (resolved.Count != 4)
        {
            throw new ArgumentException(
                "A silkscreen rectangle requires exactly four corners.",
                nameof(corners));
        }

        Corners = resolved;
        Width = width;
        Filled = filled;
    }
}
