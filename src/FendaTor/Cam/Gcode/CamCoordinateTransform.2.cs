/*
 * Converts a board point into machine coordinates by subtracting the configured origin, optionally
 * negating or reflecting X, and then subtracting the laser head offset when that is enabled; Y is
 * only ever shifted, never mirrored.
 */
using FendaTor.Core.Settings;
using System;
using Clipper2Lib;
using FendaTor.Cam.Toolpaths;
using FendaTor.Regions;

namespace FendaTor.Cam.Gcode;

public class CamCoordinateTransform
{
    public void TransformPoint(double xin, double yin, bool isBottomLayer, bool mirrorX, GCodeSettings settings, out double xout, out double yout)
    {
        var xPos = xin;
        var yPos = yin;

        xPos -= settings.OriginX;
        yPos -= settings.OriginY;

        if (mirrorX)
        {
            // The board-flip mode reflects across the board's centre using the raw input, so with
            // BoardMinX 10, BoardWidth 50 and OriginX 0, xin 15 becomes 55; any other mode value
            // negates X like the Cartesian mode.
            xPos = settings.MirrorXCoordinateMode switch
            {
                MirrorXCoordinateMode.CartesianAroundPcbReference =>
                    -xPos,

                MirrorXCoordinateMode.PcbBoardFlipWithinBounds =>
                    (2.0 * settings.BoardMinX) + settings.BoardWidth - xin - settings.OriginX,

                _ =>
                    -xPos
            };
        }
        if (settings.UseLaserHeadOffset)
        {
            if (!double.IsFinite(settings.LaserHeadOffsetX) || !double.IsFinite(settings.LaserHeadOffsetY))
                throw new InvalidOperationException("Laser head offsets must be finite numeric values.");

            xPos -= settings.LaserHeadOffsetX;
            yPos -= settings.LaserHeadOffsetY;
        }

        xout = xPos;
        yout = yPos;
    }
}
