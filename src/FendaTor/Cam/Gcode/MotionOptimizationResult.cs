/*
 * Pairs an optimized motion path with its statistics; only same-assembly code can construct one.
 */
namespace FendaTor.Cam.Gcode;

public sealed class MotionOptimizationResult
{
    public MotionPath Path { get; }
    public MotionOptimizationStatistics Statistics { get; }

    internal MotionOptimizationResult(
        MotionPath path,
        MotionOptimizationStatistics statistics)
    {
        Path = path;
        Statistics = statistics;
    }
}
