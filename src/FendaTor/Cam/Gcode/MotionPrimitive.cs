/*
 * Start-and-end motion records; a line motion carries only those two points.
 */
namespace FendaTor.Cam.Gcode;

public abstract record MotionPrimitive(
    MotionPoint Start,
    MotionPoint End);

public sealed record LineMotion(
    MotionPoint Start,
    MotionPoint End)
    : MotionPrimitive(Start, End);
