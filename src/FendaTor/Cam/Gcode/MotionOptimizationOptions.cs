/*
 * Holds the tolerance, sweep, radius and output-precision settings for fitting paths to line and
 * arc motions, with defaults set through init-only properties. Validate throws on the first
 * setting that breaks its rule. It checks finiteness and sign first, then the point count, the 180
 * degree sweep cap, the min/max orderings and last the decimal-place range.
 */
using System;

namespace FendaTor.Cam.Gcode;

public sealed class MotionOptimizationOptions
{
    public double ArcToleranceMm { get; init; } = 0.01;
    public double ArcChordToleranceMm { get; init; } = 0.02;
    public double LineToleranceMm { get; init; } = 0.001;
    public int MinimumArcPointCount { get; init; } = 5;
    public double MinimumArcSweepDegrees { get; init; } = 20.0;
    public double MaximumArcSweepDegrees { get; init; } = 180.0;
    public double MinimumArcRadiusMm { get; init; } = 0.05;
    public double MaximumArcRadiusMm { get; init; } = 100000.0;
    public int OutputDecimalPlaces { get; init; } = 4;
    public bool OutputUnitsMm { get; init; } = true;

    /// <summary>
    /// Converts a canonical segment into a circular primitive only when both the
    /// active profile and the canonical segment permit circular motion.
    /// </summary>
    public bool RequireGrblCompatibleArcs { get; init; }
    /// <summary>
    /// Tolerances may be zero, but sweeps and radii must be above zero. A minimum sweep of 30 with
    /// a maximum of 20 passes the sign checks, then throws at the sweep comparison.
    /// </summary>
    internal void Validate()
    {
        ValidateFiniteNonNegative(ArcToleranceMm, nameof(ArcToleranceMm));
        ValidateFiniteNonNegative(ArcChordToleranceMm, nameof(ArcChordToleranceMm));
        ValidateFiniteNonNegative(LineToleranceMm, nameof(LineToleranceMm));
        ValidateFinitePositive(MinimumArcSweepDegrees, nameof(MinimumArcSweepDegrees));
        ValidateFinitePositive(MaximumArcSweepDegrees, nameof(MaximumArcSweepDegrees));
        ValidateFinitePositive(MinimumArcRadiusMm, nameof(MinimumArcRadiusMm));
        ValidateFinitePositive(MaximumArcRadiusMm, nameof(MaximumArcRadiusMm));

        // Three points is the least accepted; the default of five passes.
        if (MinimumArcPointCount < 3)
            throw new ArgumentOutOfRangeException(
                nameof(MinimumArcPointCount),
                "At least three points are required to fit an arc.");

        // A maximum sweep above 180 passes the finite-positive check but is rejected here, so 270
        // throws.
        if (MaximumArcSweepDegrees > 180.0)
            throw new ArgumentOutOfRangeException(
                nameof(MaximumArcSweepDegrees),
                "Initial arc fitting is deliberately limited to 180 degrees per motion.");

        if (MinimumArcSweepDegrees > MaximumArcSweepDegrees)
            throw new ArgumentException("Minimum arc sweep cannot exceed maximum arc sweep.");

        if (MinimumArcRadiusMm > MaximumArcRadiusMm)
            throw new ArgumentException("Minimum arc radius cannot exceed maximum arc radius.");

        // Zero through eight decimal places are accepted; the default of four passes.
        if (OutputDecimalPlaces is < 0 or > 8)
            throw new ArgumentOutOfRangeException(
                nameof(OutputDecimalPlaces),
                "Output decimal places must be between zero and eight.");
    }

    private static void ValidateFiniteNonNegative(double value, string parameterName)
    {
        if (!double.IsFinite(value) || value < 0.0)
            throw new ArgumentOutOfRangeException(parameterName, "Value must be finite and non-negative.");
    }

    private static void ValidateFinitePositive(double value, string parameterName)
    {
        if (!double.IsFinite(value) || value <= 0.0)
            throw new ArgumentOutOfRangeException(parameterName, "Value must be finite and greater than zero.");
    }
}
