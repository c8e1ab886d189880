/*
 * Flattens a manufacturing sequence so that each facade is replaced by its child operations, in
 * order, and renumbers the result from 1. Items are taken in SequenceIndex order. Each produced
 * item is a new ManufacturingSequenceItem that copies the source's MirrorX, while the operations
 * themselves are shared rather than copied. A facade marked MultiTool is checked first and throws
 * InvalidOperationException if its stages are out of order, mismatched or share a tool.
 */
using FendaTor.Cam.Toolpaths;

namespace FendaTor.Cam.Manufacturing
{
    public static class ManufacturingSequenceExpander
    {
        public static IReadOnlyList<ManufacturingSequenceItem> Expand(
            IReadOnlyList<ManufacturingSequenceItem> sequence)
        {
            ArgumentNullException.ThrowIfNull(sequence);

            List<ManufacturingSequenceItem> expanded = new();
            foreach (ManufacturingSequenceItem item in sequence
                .OrderBy(item => item.SequenceIndex))
            {
                // Only ToolMode triggers validation; an operation with children but another mode
                // is expanded without checks.
                if (item.Operation.ToolMode == ManufacturingToolMode.MultiTool)
                {
                    ValidateMultiToolFacade(item.Operation);
                }

                if (item.Operation.ChildOperations.Count == 0)
                {
                    expanded.Add(Clone(item, item.Operation));
                    continue;
                }

                foreach (ManufacturingOperation child in item.Operation.ChildOperations)
                {
                    expanded.Add(Clone(item, child));
                }
            }

            // Only the new items are renumbered, so the input sequence keeps its indexes. Example:
            // a three-stage facade at index 1 and a drill at index 2 become items 1 to 4.
            for (int index = 0; index < expanded.Count; index++)
            {
                expanded[index].SequenceIndex = index + 1;
            }

            return expanded;
        }

        private static void ValidateMultiToolFacade(
            ManufacturingOperation facade)
        {
            IReadOnlyList<ManufacturingOperation> children = facade.ChildOperations;
            // Two children mean Bulk then MasterDetail; three mean Bulk, Rest, MasterDetail.
            // children[^1] is always the last child.
            if (children.Count < 2 || children.Count > 3)
            {
                throw new InvalidOperationException(
                    "A Multi Tool NCC facade must contain Bulk, " +
                    "optional Rest, and Master / Detail operations.");
            }

            bool orderIsValid =
                children[0].OperationKey
                    .EndsWith(".Bulk", StringComparison.Ordinal)
                && (children.Count == 2 ||
                    children[1].OperationKey
                        .EndsWith(".Rest", StringComparison.Ordinal))
                && children[^1].OperationKey
                    .EndsWith(".MasterDetail", StringComparison.Ordinal);
            bool stageKindsAreValid =
                children[0].ClearingStageKind
                    == ClearingMultiToolStageKind.Bulk
                && (children.Count == 2 ||
                    children[1].ClearingStageKind
                        == ClearingMultiToolStageKind.Rest)
                && children[^1].ClearingStageKind
                    == ClearingMultiToolStageKind.MasterDetail;
            // Each child must be a clearing operation on the facade's layer, with a tool and a
            // ClearingToolpath.
            bool childrenAreRunnableClearing = children.All(child =>
                child.JobType == JobType.Clearing
                && child.Layer == facade.Layer
                && child.Tool != null
                && child.Toolpath is ClearingToolpath);
            // Every stage needs its own tool id. The null-forgiving read is safe only because the
            // check above makes sure each child has a tool, and distinctTools is only computed
            // when that check passed.
            int distinctTools = !childrenAreRunnableClearing ? 0 : children
                .Select(child => child.Tool!.ToolId)
                .Distinct()
                .Count();
            // Example: if Bulk and MasterDetail both use tool id 2, distinctTools is 1 against 2
            // children, so the facade is rejected.
            if (!orderIsValid
                || !stageKindsAreValid
                || !childrenAreRunnableClearing
                || distinctTools != children.Count)
            {
                throw new InvalidOperationException(
                    "The Multi Tool NCC facade is incomplete or not ordered " +
                    "as Bulk, optional Rest, Master / Detail with unique tools.");
            }
        }

        /// <summary>
        /// MirrorX comes from the facade's item, so every stage mirrors the same way. SequenceIndex
        /// is left for the renumbering loop.
        /// </summary>
        private static ManufacturingSequenceItem Clone(
            ManufacturingSequenceItem source,
            ManufacturingOperation operation) =>
            new()
            {
                Operation = operation,
                MirrorX = source.MirrorX,
            };
    }
}
