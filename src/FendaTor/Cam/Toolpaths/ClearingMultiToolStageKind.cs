/*
 * Names the stages of multi-tool clearing: bulk, rest, and master detail.
 */
namespace FendaTor.Cam.Toolpaths;

public enum ClearingMultiToolStageKind
{
    Bulk,
    Rest,
    MasterDetail
}
