/*
 * Declares the three silkscreen strategies: stencil outline, centerline, and surface removal.
 */
using FendaTor.Geometry;
using FendaTor.Geometry.Silkscreen;

namespace FendaTor.Cam.Toolpaths;

public enum SilkscreenStrategy
{
    StencilOutline,
    Centerline,
    SurfaceRemoval
}
