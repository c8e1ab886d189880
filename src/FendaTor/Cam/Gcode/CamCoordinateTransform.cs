/*
 * Converts a point by subtracting the configured origin from both axes, then negating X when
 * mirrorX is set; Y is never mirrored.
 */
namespace FendaTor.Cam.Gcode
{
    public class CamCoordinateTransform
{
    public void TransformPoint(
        double xin, double yin,
        bool isBottomLayer,
        bool mirrorX,
        GCodeSettings settings,
        out double xout,
        out double yout)
    {
        double x = xin;
        double y = yin;

        // Origin offsets
        x -= settings.OriginX;
        y -= settings.OriginY;

        // Mirror on X axis only
        if (mirrorX)
            x = -x;

        // Example: origin (10, 5) and input (12, 7) give (2, 2), or (-2, 2) when mirrored.
        xout = x;
        yout = y;
    }
}
}
