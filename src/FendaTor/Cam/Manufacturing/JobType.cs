/*
 * Lists the eight job types that IManufacturingToolpath.JobType can report.
 */
namespace FendaTor.Cam.Manufacturing;

public enum JobType
{
    Contouring,
    Drilling,
    EdgeCut,
    Clearing,
    AlignmentPins,
    SolderMaskRemoval,
    SolderMaskLaserAblation,
    SilkscreenLaserAblation
}
