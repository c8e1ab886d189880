/*
 * Declares the silkscreen side and the horizontal and vertical text alignment options.
 */
namespace FendaTor.Geometry.Silkscreen;

public enum SilkscreenSide
{
    Front,
    Back
}

public enum SilkscreenTextHorizontalAlignment
{
    Left,
    Center,
    Right
}

public enum SilkscreenTextVerticalAlignment
{
    Top,
    Center,
    Bottom
}
