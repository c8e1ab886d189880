/*
 * Declares how alignment pins are placed: free draw or predefined spacing.
 */
namespace FendaTor.Cam.Toolpaths;

public enum AlignmentPinPlacementMode
{
    FreeDraw,
    PredefinedSpacing
}
