namespace FendaTor.Cam.Calibration;

/// <summary>
/// Contains the user-entered values required to evaluate a laser-power offset.
/// </summary>
public sealed class LaserProcessCalculationRequest
{
    /// <summary>
    /// Maximum optical power measurable by the power meter, in watts.
    /// </summary>
    public double MaximumOpticalPowerWatts { get; init; }

    /// <summary>
    /// Effective focused beam diameter after adjusting the focus offset, in millimeters.
    /// </summary>
    public double BeamDiameterMillimeters { get; init; }

    /// <summary>
    /// Linear feed rate, in millimeters per minute.
    /// </summary>
    public double FeedMillimetersPerMinute { get; init; }

    /// <summary>
    /// Target deposited energy density, in joules per square millimeter.
    /// </summary>
    public double TargetEnergyDensityJoulesPerSquareMillimeter { get; init; }

    /// <summary>
    /// Overlap values, in percent, to evaluate. Each value must be greater than or
    /// equal to 0 and less than 100.
    /// </summary>
    public IReadOnlyList<double> OverlapPercentages { get; init; } =
        Array.Empty<double>();
}

/// <summary>
/// Describes the raster geometry and required optical power for one overlap value.
/// </summary>
public sealed class LaserProcessCalculationResult
{
    /// <summary>
    /// Requested overlap percentage.
    /// </summary>
    public double OverlapPercent { get; init; }

    /// <summary>
    /// Perpendicular spacing between adjacent raster lines, in millimeters.
    /// </summary>
    public double RasterSpacingMillimeters { get; init; }

    /// <summary>
    /// Perpendicular raster-line density, in lines per millimeter.
    /// </summary>
    public double LinesPerMillimeter { get; init; }

    /// <summary>
    /// Perpendicular raster-line density, in lines per centimeter.
    /// </summary>
    public double LinesPerCentimeter { get; init; }

    /// <summary>
    /// Optical power required to provide the target deposited energy density, in watts.
    /// </summary>
    public double RequiredOpticalPowerWatts { get; init; }

    /// <summary>
    /// Required optical power as a percentage of the meter's maximum measurable power.
    /// </summary>
    public double RequiredPowerPercent { get; init; }

    /// <summary>
    /// Entered feed rate, in millimeters per minute, preserved in the result table.
    /// </summary>
    public double FeedMillimetersPerMinute { get; init; }

    /// <summary>
    /// Deposited energy density produced by the required raster density at the entered feed rate.
    /// </summary>
    public double CalculatedEnergyDensityJoulesPerSquareMillimeter { get; init; }

    /// <summary>
    /// Indicates whether the required power does not exceed the meter maximum.
    /// </summary>
    public bool IsAchievable { get; init; }
}

/// <summary>
/// Pure, deterministic calculations for laser-power offset evaluation.
/// No console operations, globalization side effects, Z-stage actuation,
/// laser operation, or controller communication are performed.
/// </summary>
public static class LaserProcessCalculator
{
    /// <summary>
    /// Evaluates all requested overlap values using perpendicular raster spacing.
    /// </summary>
    /// <param name="request">Measured limits, optics, motion path, and target dose.</param>
    /// <returns>One result for each supplied overlap value.</returns>
    public static IReadOnlyList<LaserProcessCalculationResult> Calculate(
        LaserProcessCalculationRequest request)
    {
        ArgumentNullException.ThrowIfNull(request);

        ValidatePositive(
            request.MaximumOpticalPowerWatts,
            nameof(request.MaximumOpticalPowerWatts));
        ValidatePositive(
            request.BeamDiameterMillimeters,
            nameof(request.BeamDiameterMillimeters));
        ValidatePositive(
            request.FeedMillimetersPerMinute,
            nameof(request.FeedMillimetersPerMinute));
        ValidatePositive(
            request.TargetEnergyDensityJoulesPerSquareMillimeter,
            nameof(request.TargetEnergyDensityJoulesPerSquareMillimeter));

        ArgumentNullException.ThrowIfNull(request.OverlapPercentages);

        // The feed is converted to mm/s so that power in W (J/s) works out to J/mm² when divided
        // by feed and spacing.
        var feedMillimetersPerSecond =
            request.FeedMillimetersPerMinute / 60.0;
        var results = new List<LaserProcessCalculationResult>(
            request.OverlapPercentages.Count);

        foreach (var overlapPercent in request.OverlapPercentages)
        {
            // Overlap must be in [0, 100); at 100% the spacing would be zero and the line density
            // would divide by zero.
            if (double.IsNaN(overlapPercent)
                || double.IsInfinity(overlapPercent)
                || overlapPercent < 0
                || overlapPercent >= 100)
            {
                throw new ArgumentOutOfRangeException(
                    nameof(request.OverlapPercentages),
                    overlapPercent,
                    "Overlap must be greater than or equal to 0% and less than 100%.");
            }

            // For example, a 0.1 mm beam at 25% overlap gives a spacing of 0.075 mm.
            var overlapFraction = overlapPercent / 100.0;
            var rasterSpacingMillimeters =
                request.BeamDiameterMillimeters * (1.0 - overlapFraction);

            // Power is dose × speed × spacing; for example 0.5 J/mm² × 10 mm/s (600 mm/min) ×
            // 0.075 mm = 0.375 W.
            var requiredOpticalPowerWatts =
                request.TargetEnergyDensityJoulesPerSquareMillimeter
                * feedMillimetersPerSecond
                * rasterSpacingMillimeters;

            var requiredPowerPercent =
                requiredOpticalPowerWatts
                / request.MaximumOpticalPowerWatts
                * 100.0;

            // This recomputes the dose from the power, so apart from rounding it equals the
            // target.
            var calculatedEnergyDensity =
                requiredOpticalPowerWatts
                / (feedMillimetersPerSecond * rasterSpacingMillimeters);

            results.Add(new LaserProcessCalculationResult
            {
                OverlapPercent = overlapPercent,
                RasterSpacingMillimeters = rasterSpacingMillimeters,
                LinesPerMillimeter = 1.0 / rasterSpacingMillimeters,
                LinesPerCentimeter = 10.0 / rasterSpacingMillimeters,
                RequiredOpticalPowerWatts = requiredOpticalPowerWatts,
                RequiredPowerPercent = requiredPowerPercent,
                FeedMillimetersPerMinute = request.FeedMillimetersPerMinute,
                CalculatedEnergyDensityJoulesPerSquareMillimeter =
                    calculatedEnergyDensity,
                IsAchievable =
                    requiredOpticalPowerWatts
                    <= request.MaximumOpticalPowerWatts
            });
        }

        return results;
    }

    private static void ValidatePositive(double value, string parameterName)
    {
        if (double.IsNaN(value)
            || double.IsInfinity(value)
            || value <= 0)
        {
            throw new ArgumentOutOfRangeException(
                parameterName,
                value,
                "Value must be greater than zero.");
        }
    }
}
