/*
 * Declares tool geometry types: cylindrical, conical, or drill.
 */
namespace FendaTor.Cam.Tools;

public enum ToolType
{
    Cylindrical,
    Conical,
    Drill
}
