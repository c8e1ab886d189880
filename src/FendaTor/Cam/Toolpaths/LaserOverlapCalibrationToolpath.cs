/*
 * Holds the overlap calibration inputs and result. The builder validates the settings, copies the
 * scalar values onto the toolpath and appends one sample per overlap value.
 */
namespace FendaTor.Cam.Toolpaths;

public sealed class LaserOverlapCalibrationBuildSettings
{
    public int PowerValue { get; init; }
    public int FeedRateMmPerMinute { get; init; }
    /// <summary>
    /// Empty by default, which validation rejects; one to eight values are accepted.
    /// </summary>
    public IReadOnlyList<double> OverlapPercentages { get; init; } = Array.Empty<double>();
    public double FocusZ { get; init; }
    public double BeamDiameter { get; init; }
    public double LineWidth { get; init; }
    public double FeatureSpacing { get; init; }
}

public sealed class LaserOverlapCalibrationToolpath
{
    public int PowerValue { get; init; }
    public int FeedRateMmPerMinute { get; init; }
    public double FocusZ { get; init; }
    public double BeamDiameter { get; init; }
    public double LineWidth { get; init; }
    public double FeatureSpacing { get; init; }
    public List<LaserOverlapCalibrationSample> Samples { get; } = new();
    /// <summary>
    /// Set by the builder from its column layout.
    /// </summary>
    public double Width { get; internal set; }
    public double Height { get; internal set; }
}
