/*
 * Counts points and motions before and after optimization. Removed motions never go below zero:
 * 200 segments reduced to 50 motions gives 150 removed and 75 percent, and zero segments gives 0
 * percent.
 */
using System;

namespace FendaTor.Cam.Gcode;

public sealed class MotionOptimizationStatistics
{
    public int OriginalPointCount { get; internal set; }
    public int NormalizedPointCount { get; internal set; }
    public int OriginalSegmentCount { get; internal set; }
    public int OutputMotionCount { get; internal set; }
    public int LineMotionCount { get; internal set; }
    public int ArcMotionCount { get; internal set; }

    public int RemovedMotionCount => Math.Max(0, OriginalSegmentCount - OutputMotionCount);
    public double ReductionPercentage => OriginalSegmentCount == 0
        ? 0.0
        : RemovedMotionCount * 100.0 / OriginalSegmentCount;
}
