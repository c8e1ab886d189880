namespace FendaTor.Cnc.SurfaceMapping;

/// <summary>
/// A minimal immutable color value that keeps the portable map model independent
/// from UI rendering types.
/// </summary>
public readonly record struct SurfaceMapColor(byte Red, byte Green, byte Blue)
{
    public static SurfaceMapColor Interpolate(SurfaceMapColor from, SurfaceMapColor to, double amount)
    {
        double clampedAmount = Math.Clamp(amount, 0d, 1d);
        return new SurfaceMapColor(
            InterpolateChannel(from.Red, to.Red, clampedAmount),
            InterpolateChannel(from.Green, to.Green, clampedAmount),
            InterpolateChannel(from.Blue, to.Blue, clampedAmount));
    }

    private static byte InterpolateChannel(byte from, byte to, double amount)
    {
        // The value is rounded to the nearest integer and clamped to 0–255. Example: 210 → 245 at
        // 0.5 gives 227.5, which rounds to 228 (banker's rounding).
        return (byte)Math.Clamp(
            (int)Math.Round(from + ((to - from) * amount)),
            byte.MinValue,
            byte.MaxValue);
    }
}
