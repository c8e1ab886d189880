/*
 * Declares which board side applies: top, bottom, or both.
 */
namespace FendaTor.Cam.Manufacturing;

public enum BoardLayer
{
    Top,
    Bottom,
    Both
}
