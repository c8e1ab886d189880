/*
 * Declares what laser calibration targets: solder mask removal or silkscreen.
 */
namespace FendaTor.Cam.Toolpaths;

public enum LaserCalibrationTarget
{
    SolderMaskRemoval,
    Silkscreen
}
