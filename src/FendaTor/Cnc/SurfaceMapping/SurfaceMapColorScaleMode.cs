
/*
 * Declares how surface map colors scale: auto range or fixed tolerance.
 */
namespace FendaTor.Cnc.SurfaceMapping;

public enum SurfaceMapColorScaleMode
{
    AutoRange,
    FixedTolerance
}
