/*
 * Feature limits for three presets. Basic caps contours at 20 and drill holes at 10 and turns off
 * bottom layer, edge cut and laser. Free lifts both caps to int.MaxValue and allows everything
 * except laser. Pro allows all of it.
 */
namespace FendaTor.Licensing;

public sealed class LicenseLimits
{
    public int MaxContours { get; init; }
    public int MaxDrillHoles { get; init; }
    public bool AllowBottomLayer { get; init; }
    public bool AllowEdgeCut { get; init; }
    public bool AllowLaser { get; init; }

    public static LicenseLimits Basic() => new()
    {
        MaxContours = 20,
        MaxDrillHoles = 10,
        AllowBottomLayer = false,
        AllowEdgeCut = false,
        AllowLaser = false
    };

    public static LicenseLimits Free() => new()
    {
        MaxContours = int.MaxValue,
        MaxDrillHoles = int.MaxValue,
        AllowBottomLayer = true,
        AllowEdgeCut = true,
        AllowLaser = false
    };

    public static LicenseLimits Pro() => new()
    {
        MaxContours = int.MaxValue,
        MaxDrillHoles = int.MaxValue,
        AllowBottomLayer = true,
        AllowEdgeCut = true,
        AllowLaser = true
    };
}
