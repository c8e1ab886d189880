namespace FendaTor.Cnc.SurfaceMapping;

/// <summary>
/// Maps surface height to a small immutable color value.
/// Presentation layers are responsible for converting the value to their UI color type.
/// </summary>
public sealed class SurfaceMapColorScale
{
    /// <summary>Default low-value color used when no theme colors are supplied.</summary>
    public static readonly SurfaceMapColor DefaultLowColor = new(210, 48, 48);

    /// <summary>Default neutral color.</summary>
    public static readonly SurfaceMapColor DefaultNeutralColor = new(245, 245, 245);

    /// <summary>Default high-value color.</summary>
    public static readonly SurfaceMapColor DefaultHighColor = new(46, 160, 67);

    private SurfaceMapColorScale(
        SurfaceMapColorScaleMode mode,
        double minimumZ,
        double neutralZ,
        double maximumZ,
        SurfaceMapColor lowColor,
        SurfaceMapColor neutralColor,
        SurfaceMapColor highColor)
    {
        // Both factories rely on this ordering; GetColor's span arithmetic assumes MinimumZ ≤
        // NeutralZ ≤ MaximumZ.
        if (!double.IsFinite(minimumZ)) throw new ArgumentOutOfRangeException(nameof(minimumZ));
        if (!double.IsFinite(neutralZ)) throw new ArgumentOutOfRangeException(nameof(neutralZ));
        if (!double.IsFinite(maximumZ)) throw new ArgumentOutOfRangeException(nameof(maximumZ));
        if (minimumZ > neutralZ || neutralZ > maximumZ)
        {
            throw new ArgumentException("The color scale must satisfy minimum ≤ neutral ≤ maximum.");
        }

        Mode = mode;
        MinimumZ = minimumZ;
        NeutralZ = neutralZ;
        MaximumZ = maximumZ;
        LowColor = lowColor;
        NeutralColor = neutralColor;
        HighColor = highColor;
    }

    public SurfaceMapColorScaleMode Mode { get; }

    public double MinimumZ { get; }

    public double NeutralZ { get; }

    public double MaximumZ { get; }

    public double DeltaZ => MaximumZ - MinimumZ;

    public SurfaceMapColor LowColor { get; }

    public SurfaceMapColor NeutralColor { get; }

    public SurfaceMapColor HighColor { get; }

    /// <summary>
    /// A flat map (all Z equal) has DeltaZ 0 and would otherwise divide by zero when interpolating.
    /// </summary>
    public bool IsFlat => DeltaZ <= double.Epsilon;

    /// <summary>
    /// Creates an automatic scale using the loaded bounds: min → low, midpoint → neutral,
    /// and max → high. Flat maps intentionally return the neutral color for every value.
    /// </summary>
    public static SurfaceMapColorScale CreateAuto(
        SurfaceMap surfaceMap,
        SurfaceMapColor? lowColor = null,
        SurfaceMapColor? neutralColor = null,
        SurfaceMapColor? highColor = null)
    {
        ArgumentNullException.ThrowIfNull(surfaceMap);

        double minimumZ = surfaceMap.Bounds.MinZ;
        double maximumZ = surfaceMap.Bounds.MaxZ;
        // Half the span is added to the minimum rather than averaging (min + max) / 2, which keeps
        // the sum from overflowing for very large heights. Example: min −0.2, max 0.6 gives a
        // midpoint of 0.2.
        double midpointZ = minimumZ + ((maximumZ - minimumZ) / 2d);

        return new SurfaceMapColorScale(
            SurfaceMapColorScaleMode.AutoRange,
            minimumZ,
            midpointZ,
            maximumZ,
            lowColor ?? DefaultLowColor,
            neutralColor ?? DefaultNeutralColor,
            highColor ?? DefaultHighColor);
    }

    /// <summary>
    /// Creates a fixed tolerance window: reference − tolerance → low,
    /// reference → neutral, and reference + tolerance → high. Values beyond the
    /// window are clamped to the nearest configured endpoint.
    /// </summary>
    public static SurfaceMapColorScale CreateFixedTolerance(
        double referenceZ,
        double tolerance,
        SurfaceMapColor? lowColor = null,
        SurfaceMapColor? neutralColor = null,
        SurfaceMapColor? highColor = null)
    {
        if (!double.IsFinite(referenceZ)) throw new ArgumentOutOfRangeException(nameof(referenceZ));
        // A zero tolerance would make the window flat; negative values would break the minimum ≤
        // neutral ≤ maximum rule.
        if (!double.IsFinite(tolerance) || tolerance <= 0d)
        {
            throw new ArgumentOutOfRangeException(nameof(tolerance), "Tolerance must be finite and greater than zero.");
        }

        // Example: reference 0 with tolerance 0.05 gives low at −0.05 and high at +0.05.
        return new SurfaceMapColorScale(
            SurfaceMapColorScaleMode.FixedTolerance,
            referenceZ - tolerance,
            referenceZ,
            referenceZ + tolerance,
            lowColor ?? DefaultLowColor,
            neutralColor ?? DefaultNeutralColor,
            highColor ?? DefaultHighColor);
    }

    /// <summary>
    /// Resolves a finite map height to an opaque display color.
    /// The max span is guarded so a flat/duplicate-height map cannot divide by zero.
    /// </summary>
    public SurfaceMapColor GetColor(double z)
    {
        if (!double.IsFinite(z)) throw new ArgumentOutOfRangeException(nameof(z));
        // The flat check must come before the endpoint checks, otherwise a value equal to both
        // limits would come back as LowColor.
        if (IsFlat) return NeutralColor;

        // Values outside the window clamp to the end colors; this also covers heights from outside
        // the loaded map.
        if (z <= MinimumZ) return LowColor;
        if (z >= MaximumZ) return HighColor;

        if (z <= NeutralZ)
        {
            double lowerSpan = NeutralZ - MinimumZ;
            // Each half is normalised separately, so the neutral color sits at NeutralZ even when
            // the halves differ in length.
            return lowerSpan <= double.Epsilon
                ? NeutralColor
                : SurfaceMapColor.Interpolate(LowColor, NeutralColor, (z - MinimumZ) / lowerSpan);
        }

        double upperSpan = MaximumZ - NeutralZ;
        return upperSpan <= double.Epsilon
            ? NeutralColor
            : SurfaceMapColor.Interpolate(NeutralColor, HighColor, (z - NeutralZ) / upperSpan);
    }
}
