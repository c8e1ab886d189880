namespace FendaTor.Cam.Gcode;

/// <summary>
///     A circular arc segment with an explicit center and turn direction.
/// </summary>
public sealed record ArcMotion(
    MotionPoint Start,
    MotionPoint End,
    MotionPoint Center,
    bool Clockwise,
    double Radius,
    double SweepRadians)
    : MotionPrimitive(
        Start,
        End);
