
/*
 * Declares layer display modes: all layers, top only, or bottom only.
 */
namespace FendaTor.Rendering;

public enum LayerDisplayMode
{
    All,
    TopOnly,
    BottomOnly
}
