/*
 * Describes one manufacturing operation: its job type, layer, toolpath and tool, and its place in
 * the sequence. SequenceGroupKey, SequenceGroupOrder and LockSequenceGroup drive group handling in
 * ManufacturingClass. A non-empty ChildOperations list makes the operation a facade, which the
 * expander replaces with its children.
 */
using FendaTor.Cam.Tools;
using FendaTor.Cam.Toolpaths;
using FendaTor.Regions;

namespace FendaTor.Cam.Manufacturing
{
    public class ManufacturingOperation
    {
        public string OperationKey { get; set; } = string.Empty;
        public string DisplayName { get; set; } = string.Empty;
        public string SequenceGroupKey { get; set; } = string.Empty;
        public int SequenceGroupOrder { get; set; }
        public bool LockSequenceGroup { get; set; }
        public JobType JobType { get; set; }
        public BoardLayer Layer { get; set; }
        public IManufacturingToolpath? Toolpath { get; set; }
        public Tool? Tool { get; set; }
        public IReadOnlyList<DrillRegion>? DrillRegions;
        public ManufacturingToolMode ToolMode { get; set; }
        public List<ManufacturingOperation> ChildOperations { get; } = new();
        public ClearingMultiToolStageKind? ClearingStageKind { get; set; }
        public AlignmentPinsData? AlignmentPins { get; set; }
    }
}
