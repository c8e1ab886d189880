/*
 * Stores motion primitives with a closed flag, copying the input into an array so later changes to
 * the source sequence leave the path unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FendaTor.Cam.Gcode;

public sealed class MotionPath
{
    private readonly IReadOnlyList<MotionPrimitive> _motions;
    public IReadOnlyList<MotionPrimitive> Motions => _motions;
    public bool IsClosed { get; }

    public MotionPath(
        IEnumerable<MotionPrimitive> motions,
        bool isClosed)
    {
        ArgumentNullException.ThrowIfNull(motions);

        _motions = motions.ToArray();
        IsClosed = isClosed;
    }
}
