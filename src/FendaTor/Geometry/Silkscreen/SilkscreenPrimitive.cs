/*
 * Empty abstract base that lets the different silkscreen shapes share one collection type.
 */
namespace FendaTor.Geometry.Silkscreen;

public abstract class SilkscreenPrimitive
{
    protected SilkscreenPrimitive()
    {
    }
}
