/*
 * Declares the manufacturing tool mode: physical tool, laser, or multi-tool.
 */
namespace FendaTor.Cam.Manufacturing;

public enum ManufacturingToolMode
{
    PhysicalTool,
    Laser,
    MultiTool
}
