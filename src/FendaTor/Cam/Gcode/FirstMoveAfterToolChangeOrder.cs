namespace FendaTor.Cam.Gcode;

/// <summary>
/// Selects whether the first move after a Z-only stepper transition uses
/// the profile's safe height first or the staged X/Y coordinates first.
/// </summary>
public enum FirstMoveAfterToolChangeOrder
{
    /// <summary>
    /// The order controls whether Z rises to safe height before or after the X/Y move.
    /// </summary>
    SafeZThenXy,
    XyThenSafeZ
}
