/*
 * Holds a label and an overlap percentage together with a mutable list of laser calibration
 * strokes.
 */
namespace FendaTor.Cam.Toolpaths;

public sealed class LaserOverlapCalibrationSample
{
    public string Label { get; init; } = string.Empty;

    public double OverlapPercent { get; init; }

    public List<LaserCalibrationStroke> Strokes { get; } = new();
}
