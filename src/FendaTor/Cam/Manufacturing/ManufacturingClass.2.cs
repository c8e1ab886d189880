/*
 * Turns the toolpaths held by an ApexClass into a list of available manufacturing operations. It
 * keeps an ordered sequence of chosen operations that the user can edit, and from that sequence it
 * builds G-code output and a job summary. LoadFromApex must run first: it clears both lists and
 * rebuilds AvailableOperations, which AddToSequence later searches for the members of a locked
 * group. Sequence edits treat a run of adjacent items sharing a locked SequenceGroupKey as one
 * block, so adding, removing, moving and mirroring act on the whole group. After changing the
 * list, AddToSequence, RemoveFromSequence and the move methods renumber SequenceIndex from 1.
 * BuildJobSummary works on the expanded sequence, where each multi-tool facade is replaced by its
 * stage operations.
 */
using FendaTor.Cam.Gcode;
using FendaTor.Cam.Toolpaths;
using FendaTor.Core;
using FendaTor.Core.Settings;

namespace FendaTor.Cam.Manufacturing
{
    public class ManufacturingClass
    {
        /// <summary>
        /// Rebuilt from scratch by LoadFromApex. AddToSequence takes locked group members only from
        /// here, so a locked operation passed to it is added only if it is in this list.
        /// </summary>
        public List<ManufacturingOperation> AvailableOperations { get; } = new();

        /// <summary>
        /// The chosen order of work. Each item wraps an operation with its own MirrorX flag and a
        /// 1-based SequenceIndex, which ReindexSequence keeps current.
        /// </summary>
        public List<ManufacturingSequenceItem> Sequence { get; } = new();

        public MirrorXCoordinateMode MirrorXCoordinateMode { get; set; }

        /// <summary>
        /// Each toolpath that is present becomes one operation with a fixed key. Drill and
        /// alignment pin operations arrive ready-made from apex and only have their keys rewritten,
        /// so the same instances apex holds are the ones added here.
        /// </summary>
        public void LoadFromApex(ApexClass apex)
        {
            // Clearing both lists before the null check means a null apex leaves the manager empty
            // rather than holding operations from an earlier load.
            AvailableOperations.Clear();
            Sequence.Clear();

            if (apex == null)
                return;

            // Top and bottom contouring both take ActiveContourTool; only the layer and toolpath
            // differ.
            if (apex.TopContourToolpath != null)
            {
                AvailableOperations.Add(new ManufacturingOperation
                {
                    OperationKey = "Contouring.Top",
                    JobType = JobType.Contouring,
                    Layer = BoardLayer.Top,
                    Toolpath = apex.TopContourToolpath,
					Tool = apex.ActiveContourTool,
				});
            }

            if (apex.BottomContourToolpath != null)
            {
                AvailableOperations.Add(new ManufacturingOperation
                {
                    OperationKey = "Contouring.Bottom",
                    JobType = JobType.Contouring,
                    Layer = BoardLayer.Bottom,
                    Toolpath = apex.BottomContourToolpath,
					Tool = apex.ActiveContourTool
				});
            }

            // These are the single-tool clearing operations. Multi-tool plans are added below as
            // separate facade operations, so one layer can offer both kinds.
            if (apex.TopClearingToolpath != null)
            {
                AvailableOperations.Add(new ManufacturingOperation
                {
                    OperationKey = "Clearing.Top",
                    DisplayName = "NCC — Single Tool",
                    JobType = JobType.Clearing,
                    Layer = BoardLayer.Top,
                    Toolpath = apex.TopClearingToolpath,
                    Tool = apex.ActiveClearingTool
                });
            }

            if (apex.BottomClearingToolpath != null)
            {
                AvailableOperations.Add(new ManufacturingOperation
                {
                    OperationKey = "Clearing.Bottom",
                    DisplayName = "NCC — Single Tool",
                    JobType = JobType.Clearing,
                    Layer = BoardLayer.Bottom,
                    Toolpath = apex.BottomClearingToolpath,
                    Tool = apex.ActiveClearingTool
                });
            }

            // Each non-null plan adds one facade whose children hold the stages; a null plan adds
            // nothing.
            AddMultiToolClearingOperations(apex.TopClearingMultiToolPlan, BoardLayer.Top);
            AddMultiToolClearingOperations(apex.BottomClearingMultiToolPlan, BoardLayer.Bottom);

            if (apex.DrillOperations != null && apex.DrillOperations.Count > 0)
            {
                foreach (ManufacturingOperation op in apex.DrillOperations)
                {
                    // The key comes from the tool id, so tool id 3 gives "Drilling.Tool.3". An
                    // operation with no tool gets "Drilling.Tool.0", and two tool-less drill
                    // operations then share that key.
                    op.OperationKey = $"Drilling.Tool.{op.Tool?.ToolId ?? 0}";
                    AvailableOperations.Add(op);
                }
            }

            // Both edge cuts are listed on the top layer. The outer cut uses ActiveEdgeMillTool
            // and the inner cut uses ActiveInnerMillTool.
            if (apex.OuterEdgeCut != null)
            {
                AvailableOperations.Add(new ManufacturingOperation
                {
                    OperationKey = "EdgeCut.Outer",
                    JobType = JobType.EdgeCut,
                    Layer = BoardLayer.Top,
                    Toolpath = apex.OuterEdgeCut,
					Tool = apex.ActiveEdgeMillTool
				});
            }

            if (apex.InnerEdgeCut != null)
            {
                AvailableOperations.Add(new ManufacturingOperation
                {
                    OperationKey = "EdgeCut.Inner",
                    JobType = JobType.EdgeCut,
                    Layer = BoardLayer.Top,
                    Toolpath = apex.InnerEdgeCut,
					Tool = apex.ActiveInnerMillTool
				});
            }

            // Every pin operation gets the same key. AddToSequence tells locked group members
            // apart by instance, not by key.
            if (apex.AlignmentPinOperations != null)
            {
                foreach (ManufacturingOperation op in apex.AlignmentPinOperations)
                {
                    op.OperationKey = "AlignmentPins";
                }

                AvailableOperations.AddRange(apex.AlignmentPinOperations);
            }

            // A layer name of "F.Cu", in any letter case, maps to top; any other value, including
            // null, maps to bottom. The key suffix and Layer are therefore always derived
            // together.
            if (apex.SolderMaskToolpaths != null && apex.SolderMaskToolpaths.Count > 0)
            {
                foreach (FendaTor.Cam.Toolpaths.SolderMaskToolpath sm in apex.SolderMaskToolpaths)
                {
                    AvailableOperations.Add(new ManufacturingOperation
                    {
                        OperationKey = "SolderMaskRemoval." + (string.Equals(sm.Layer, "F.Cu", StringComparison.OrdinalIgnoreCase) ? "Top" : "Bottom"),
                        JobType = JobType.SolderMaskRemoval,
                        Layer = string.Equals(sm.Layer, "F.Cu", StringComparison.OrdinalIgnoreCase) ? BoardLayer.Top : BoardLayer.Bottom,
                        Toolpath = sm,
                        Tool = sm.Tool,
                    });
                }
            }
            // No tool is set, and the JobType is one that IsLaserOperation treats as laser, so
            // BuildJobSummary leaves these operations out of the cut depth, safe-Z and spindle
            // figures.
            if (apex.LaserAblationToolpaths != null && apex.LaserAblationToolpaths.Count > 0)
            {
                foreach (FendaTor.Cam.Toolpaths.LaserAblationToolpath la in apex.LaserAblationToolpaths)
                {
                    AvailableOperations.Add(new ManufacturingOperation
                    {
                        OperationKey = "SolderMaskLaserAblation." + (string.Equals(la.Layer, "F.Cu", StringComparison.OrdinalIgnoreCase) ? "Top" : "Bottom"),
                        JobType = JobType.SolderMaskLaserAblation,
                        Layer = string.Equals(la.Layer, "F.Cu", StringComparison.OrdinalIgnoreCase) ? BoardLayer.Top : BoardLayer.Bottom,
                        Toolpath = la,
                        Tool = null,
                        ToolMode = ManufacturingToolMode.Laser,
                    });
                }
            }
            // Uses the same "F.Cu" top/bottom mapping as the solder mask operations above.
            if (apex.SilkscreenToolpaths != null && apex.SilkscreenToolpaths.Count > 0)
            {
                foreach (FendaTor.Cam.Toolpaths.SilkscreenToolpath sp in apex.SilkscreenToolpaths)
                {
                    AvailableOperations.Add(new ManufacturingOperation
                    {
                        OperationKey = "SilkscreenLaserAblation." + (string.Equals(sp.Layer, "F.Cu", StringComparison.OrdinalIgnoreCase) ? "Top" : "Bottom"),
                        JobType = JobType.SilkscreenLaserAblation,
                        Layer = string.Equals(sp.Layer, "F.Cu", StringComparison.OrdinalIgnoreCase) ? BoardLayer.Top : BoardLayer.Bottom,
                        Toolpath = sp,
                        Tool = null,
                        ToolMode = ManufacturingToolMode.Laser,
                    });
                }
            }
        }

        /// <summary>
        /// There are three cases. A multi-tool facade already in the sequence, matched by key, is
        /// ignored. An operation in a locked group brings in every locked member of that group from
        /// AvailableOperations, in SequenceGroupOrder, and skips instances already present.
        /// Anything else is appended as a new item, so the same plain operation can appear more
        /// than once.
        /// </summary>
        public void AddToSequence(ManufacturingOperation op)
        {
            if (op == null)
                return;

            // A facade is recognised by having children, not by its ToolMode.
            bool isMultiToolFacade = op.ChildOperations.Count > 0;
            if (isMultiToolFacade && Sequence.Any(item =>
                    string.Equals(item.Operation.OperationKey, op.OperationKey, StringComparison.Ordinal)))
            {
                return;
            }

            if (op.LockSequenceGroup
                && !string.IsNullOrWhiteSpace(op.SequenceGroupKey))
            {
                // Members with SequenceGroupOrder 2, 0, 1 are appended as 0, 1, 2 at the end of
                // the sequence. When none were present, this leaves the group contiguous, which
                // GetSequenceBlock relies on.
                foreach (ManufacturingOperation member in AvailableOperations
                             .Where(candidate => candidate.LockSequenceGroup
                                                 && string.Equals(candidate.SequenceGroupKey,
                                                                  op.SequenceGroupKey,
                                                                  StringComparison.Ordinal))
                             .OrderBy(candidate => candidate.SequenceGroupOrder))
                {
                    // If a group is already partly present, only the missing members are appended,
                    // and they go at the end of the sequence.
                    if (Sequence.Any(item => ReferenceEquals(item.Operation, member)))
                    {
                        continue;
                    }

                    Sequence.Add(CreateSequenceItem(member));
                }
            }
            else
            {
                Sequence.Add(CreateSequenceItem(op));
            }

            // Renumbering also runs when nothing was added, for example when every group member
            // was already present.
            ReindexSequence();
        }

        /// <summary>
        /// An index out of range is ignored. For a locked group, every item whose SequenceGroupKey
        /// matches is removed, whether or not that item is itself locked or adjacent.
        /// </summary>
        public void RemoveFromSequence(int index)
        {
            if (index < 0 || index >= Sequence.Count)
                return;

            ManufacturingOperation op = Sequence[index].Operation;
            if (op.LockSequenceGroup
                && !string.IsNullOrWhiteSpace(op.SequenceGroupKey))
            {
                Sequence.RemoveAll(item => string.Equals(item.Operation.SequenceGroupKey,
                                                         op.SequenceGroupKey,
                                                         StringComparison.Ordinal));
            }
            else
            {
                Sequence.RemoveAt(index);
            }

            ReindexSequence();
        }

        /// <summary>
        /// Swaps the whole block holding index with the block just before it, so a single item can
        /// jump over a locked group. Example: for A, G1, G2, B, with G locked and B at index 3, B's
        /// block is (3,1) and the previous block is (1,2); MoveBlock yields A, B, G1, G2.
        /// </summary>
        public void UpInSequence(int index)
        {
            if (index <= 0 || index >= Sequence.Count)
            {
                return; // Can't move up if it's already at the top or out of range
            }

            (int blockStart, int blockLength) = GetSequenceBlock(index);
            // The index sits inside the first block, such as the second member of a group starting
            // at 0, so there is nothing above to swap with.
            if (blockStart == 0)
            {
                return;
            }

            (int previousStart, int previousLength) = GetSequenceBlock(blockStart - 1);
            MoveBlock(previousStart, previousLength, blockStart, blockLength);
            ReindexSequence();
        }

        /// <summary>
        /// Swaps the block holding index with the block right after it. The Count - 1 check rejects
        /// the last index. If index is inside the final block but not its last item, secondStart
        /// reaches Count and the call returns.
        /// </summary>
        public void DownInSequence(int index)
        {
            if (index < 0 || index >= Sequence.Count - 1)
            {
                return; // Can't move down if it's already at the bottom or out of range
            }

            (int firstStart, int firstLength) = GetSequenceBlock(index);
            int secondStart = firstStart + firstLength;
            if (secondStart >= Sequence.Count)
            {
                return;
            }

            (int secondStartIndex, int secondLength) = GetSequenceBlock(secondStart);
            MoveBlock(firstStart, firstLength, secondStartIndex, secondLength);
            ReindexSequence();
        }

        /// <summary>
        /// Mirroring follows the same group-by-key rule as RemoveFromSequence. No renumbering is
        /// needed because the order does not change.
        /// </summary>
        public void SetMirrorX(int index, bool mirrorX)
        {
            if (index < 0 || index >= Sequence.Count)
            {
                return;
            }

            ManufacturingOperation op = Sequence[index].Operation;
            if (op.LockSequenceGroup
                && !string.IsNullOrWhiteSpace(op.SequenceGroupKey))
            {
                foreach (ManufacturingSequenceItem item in Sequence.Where(item =>
                             string.Equals(item.Operation.SequenceGroupKey,
                                           op.SequenceGroupKey,
                                           StringComparison.Ordinal)))
                {
                    item.MirrorX = mirrorX;
                }
            }
            else
            {
                Sequence[index].MirrorX = mirrorX;
            }
        }

        /// <summary>
        /// New items start unmirrored, and SequenceIndex stays 0 until ReindexSequence runs.
        /// </summary>
        private static ManufacturingSequenceItem CreateSequenceItem(ManufacturingOperation operation) =>
            new() { Operation = operation, MirrorX = false };

        /// <summary>
        /// Returns the run of adjacent items around index whose SequenceGroupKey equals this item's
        /// key; neighbours are compared by key only. An unlocked or blank-keyed item is its own
        /// block of length 1. Example: keys A, P, P, P, B with the P items locked and index 2 give
        /// start 1 and end 3, so the result is (1, 3).
        /// </summary>
        private (int Start, int Length) GetSequenceBlock(int index)
        {
            ManufacturingOperation operation = Sequence[index].Operation;
            if (!operation.LockSequenceGroup
                || string.IsNullOrWhiteSpace(operation.SequenceGroupKey))
            {
                return (index, 1);
            }

            int start = index;
            while (start > 0
                   && string.Equals(Sequence[start - 1].Operation.SequenceGroupKey,
                                    operation.SequenceGroupKey,
                                    StringComparison.Ordinal))
            {
                start--;
            }

            int end = index;
            while (end + 1 < Sequence.Count
                   && string.Equals(Sequence[end + 1].Operation.SequenceGroupKey,
                                    operation.SequenceGroupKey,
                                    StringComparison.Ordinal))
            {
                end++;
            }

            return (start, end - start + 1);
        }

        /// <summary>
        /// Swaps two adjacent ranges, with the second starting right after the first. Both ranges
        /// must lie inside the list, because GetRange throws otherwise. RemoveRange takes
        /// firstCount + secondCount items from firstStart, then second is inserted at firstStart
        /// and first is inserted after it.
        /// </summary>
        private void MoveBlock(int firstStart, int firstCount, int secondStart, int secondCount)
        {
            List<ManufacturingSequenceItem> first = Sequence.GetRange(firstStart, firstCount);
            List<ManufacturingSequenceItem> second = Sequence.GetRange(secondStart, secondCount);
            Sequence.RemoveRange(firstStart, firstCount + secondCount);
            Sequence.InsertRange(firstStart, second);
            Sequence.InsertRange(firstStart + secondCount, first);
        }

        /// <summary>
        /// Numbering is 1-based. ManufacturingSequenceExpander orders by this value, so it must be
        /// current before expansion.
        /// </summary>
        private void ReindexSequence()
        {
            for (int index = 0; index < Sequence.Count; index++)
            {
                Sequence[index].SequenceIndex = index + 1;
            }
        }

        /// <summary>
        /// Builds one facade with no toolpath or tool of its own. Each stage of the plan becomes a
        /// child whose key extends the facade key, so a Rest stage on the top layer gives
        /// "Clearing.Top.Multi.Rest". Child order follows plan.Stages, and the expander later
        /// checks that order, the key suffixes and the stage kinds.
        /// </summary>
        private void AddMultiToolClearingOperations(ClearingMultiToolPlan plan, BoardLayer layer)
        {
            if (plan is null)
            {
                return;
            }

            string layerName = layer.ToString();
            string multiOperationKey = $"Clearing.{layerName}.Multi";
            ManufacturingOperation facade = new()
            {
                OperationKey = multiOperationKey,
                DisplayName = "NCC — Multi Tool",
                ToolMode = ManufacturingToolMode.MultiTool,
                JobType = JobType.Clearing,
                Layer = layer,
            };

            foreach (ClearingMultiToolStage stage in plan.Stages)
            {
                // A stage kind without a named case falls back to its enum name, so the key and
                // display name still identify the stage.
                string stageName = stage.Kind switch
                {
                    ClearingMultiToolStageKind.Bulk => "Bulk",
                    ClearingMultiToolStageKind.Rest => "Rest",
                    ClearingMultiToolStageKind.MasterDetail => "MasterDetail",
                    _ => stage.Kind.ToString(),
                };
                string displayName = stage.Kind switch
                {
                    ClearingMultiToolStageKind.Bulk => "NCC Multi — Bulk",
                    ClearingMultiToolStageKind.Rest => "NCC Multi — Rest",
                    ClearingMultiToolStageKind.MasterDetail => "NCC Multi — Master / Detail",
                    _ => $"NCC Multi — {stage.Kind}",
                };
                facade.ChildOperations.Add(new ManufacturingOperation
                {
                    OperationKey = $"{multiOperationKey}.{stageName}",
                    DisplayName = displayName,
                    JobType = JobType.Clearing,
                    Layer = layer,
                    Toolpath = stage.Toolpath,
                    Tool = stage.Tool,
                    ClearingStageKind = stage.Kind,
                });
            }

            // With an empty plan the facade has no children, so AddToSequence treats it as a plain
            // operation and ManufacturingSequenceExpander.Expand throws for it once it is in the
            // sequence.
            AvailableOperations.Add(facade);
        }

        /// <summary>
        /// With a blank folder the result goes to app data. Otherwise it goes to the folder given.
        /// The result of the export's earlier file, if any, carries the contours and holes already
        /// written, so the licence limits hold across all files of one export.
        /// </summary>
        public GCodeBuildResult BuildFullGCode(ApexClass apex, string outputFile, string? outputFolder = null, GCodeBuildResult? earlierFiles = null)
        {
            ProgramBuilder builder = new ProgramBuilder(this);
            GCodeBuildResult result = builder.BuildProgram(apex, Sequence, earlierFiles);

            // A null, empty or whitespace-only folder selects app data.
            if (string.IsNullOrWhiteSpace(outputFolder))
                apex.WriteResultToAppData(outputFile, result);
            else
                apex.WriteResultToFolder(outputFolder, outputFile, result);
            // The result is returned so the caller can pass it as earlierFiles when building the
            // next file of the same export.
            return result;
        }

        /// <summary>
        /// Summarises the expanded sequence: the deepest cut, the safe height, the feed and spindle
        /// ranges, the board extents and the operation count. An empty sequence returns a summary
        /// with default values.
        /// </summary>
        public ApexClass.JobSummaryInfo BuildJobSummary(ApexClass apex, CuttingDefaults defaults)
        {
            ApexClass.JobSummaryInfo summary = new();
            // Expanding first makes each multi-tool stage count on its own, with its own stage
            // kind for the feed lookup and its own tool for spindle speed. A malformed facade
            // throws here.
            List<ManufacturingOperation> operations = ManufacturingSequenceExpander.Expand(Sequence)
                .Select(item => item.Operation)
                .ToList();
            if (operations.Count == 0)
                return summary;

            // Depths are collected as positive numbers and the deepest one becomes LowestZ,
            // negated. For example, a contour depth of 0.1 and an edge cut of 1.6 + 0.2 give
            // LowestZ -1.8.
            List<double> cutDepths = new();
            foreach (ManufacturingOperation op in operations)
            {
                switch (op.JobType)
                {
                    case JobType.Contouring:
                        cutDepths.Add(defaults.Contouring.CutDepth);
                        break;
                    case JobType.Clearing:
                        // A clearing toolpath's own depth takes priority over the default.
                        cutDepths.Add(op.Toolpath is FendaTor.Cam.Toolpaths.ClearingToolpath clearingToolpath
                            ? clearingToolpath.CutDepth
                            : defaults.Clearing.CutDepth);
                        break;
                    case JobType.Drilling:
                        cutDepths.Add(defaults.Drilling.DrillDepth);
                        break;
                    case JobType.EdgeCut:
                        cutDepths.Add(defaults.EdgeCut.BoardThickness + defaults.EdgeCut.ExtraCutDepth);
                        break;
                    case JobType.AlignmentPins:
                        cutDepths.Add(defaults.AlignmentPins.PinDepth);
                        break;
                    case JobType.SolderMaskRemoval:
                        if (op.Toolpath is FendaTor.Cam.Toolpaths.SolderMaskToolpath smt)
                        {
                            // A mask toolpath depth of zero or less falls back to the default
                            // depth.
                            double cutDepth = smt.CutDepth > 0
                                ? smt.CutDepth
                                : defaults.SolderMaskRemoval.CutDepth;
                            cutDepths.Add(cutDepth);
                        }
                        else
                        {
                            cutDepths.Add(defaults.SolderMaskRemoval.CutDepth);
                        }
                        break;
                    case JobType.SolderMaskLaserAblation:
                    case JobType.SilkscreenLaserAblation:
                        break;
                }
            }

            // Laser operations add no depth, so a laser-only job gives LowestZ 0.
            summary.LowestZ = cutDepths.Count > 0 ? -cutDepths.Max() : 0;

            // HighestZ is SafeZ when any non-laser operation runs. It is also raised to at least
            // SafeZ when the post-processor footer contains {ToolChangeZ}, or when its tool-change
            // block does and some operation has a tool. Otherwise it stays 0. A laser-only job
            // with the placeholder in the footer and SafeZ 5 gets 5.
            bool hasNonLaserMotionOp = operations.Any(op => !IsLaserOperation(op.JobType));
            bool hasToolOperation = operations.Any(op => op.Tool != null);
            string? programFooter = apex.ActivePostProcessorProfile?.ProgramBlocks?.ProgramFooter;
            bool footerUsesToolChangeZ = ContainsToolChangeZPlaceholder(programFooter);
            bool toolChangeUsesToolChangeZ = hasToolOperation
                && ContainsToolChangeZPlaceholder(apex.ActivePostProcessorProfile?.ProgramBlocks?.ToolChange);
            double effectiveHighestZ = hasNonLaserMotionOp ? defaults.General.SafeZ : 0;
            if (footerUsesToolChangeZ || toolChangeUsesToolChangeZ)
            {
                effectiveHighestZ = Math.Max(effectiveHighestZ, defaults.General.SafeZ);
            }

            summary.HighestZ = effectiveHighestZ;

            // Most job types add both an XY feed and a plunge feed; drilling and the laser types
            // add one value each. MinFeed and MaxFeed span every value added.
            List<double> feedValues = new();
            foreach (ManufacturingOperation op in operations)
            {
                switch (op.JobType)
                {
                    case JobType.Contouring:
                        feedValues.Add(defaults.Contouring.FeedRate);
                        feedValues.Add(defaults.Contouring.PlungeRate);
                        break;
                    case JobType.Clearing:
                        // ClearingStageKind is set only on multi-tool stages, so single-tool
                        // clearing passes null to the resolver.
                        ClearingFeedSettings clearingFeed =
                            ClearingFeedSettingsResolver.Resolve(defaults.Clearing, op.ClearingStageKind);
                        feedValues.Add(clearingFeed.FeedXY);
                        feedValues.Add(clearingFeed.FeedZ);
                        break;
                    case JobType.Drilling:
                        feedValues.Add(defaults.Contouring.FeedRate);
                        break;
                    case JobType.EdgeCut:
                        feedValues.Add(defaults.EdgeCut.FeedRate);
                        feedValues.Add(defaults.EdgeCut.PlungeRate);
                        break;
                    case JobType.AlignmentPins:
                        feedValues.Add(defaults.EdgeCut.FeedRate);
                        feedValues.Add(defaults.AlignmentPins.PlungeRate);
                        break;
                    case JobType.SolderMaskRemoval:
                        feedValues.Add(defaults.SolderMaskRemoval.FeedRate);
                        feedValues.Add(defaults.SolderMaskRemoval.PlungeRate);
                        break;
                    case JobType.SolderMaskLaserAblation:
                        // The toolpath's own feed is used only if it is finite and positive. NaN,
                        // infinity, zero or a negative value falls back to the default.
                        double smLaserFeed =
                            op.Toolpath is FendaTor.Cam.Toolpaths.LaserAblationToolpath smla
                            && double.IsFinite(smla.FeedRate)
                            && smla.FeedRate > 0
                                ? smla.FeedRate
                                : defaults.LaserAblation.SolderMask.FeedRate;
                        feedValues.Add(smLaserFeed);
                        break;
                    case JobType.SilkscreenLaserAblation:
                        double silLaserFeed =
                            op.Toolpath is FendaTor.Cam.Toolpaths.SilkscreenToolpath sil
                            && double.IsFinite(sil.FeedRate)
                            && sil.FeedRate > 0
                                ? sil.FeedRate
                                : defaults.LaserAblation.Silkscreen.FeedRate;
                        feedValues.Add(silLaserFeed);
                        break;
                }
            }

            summary.MinFeed = feedValues.Count > 0 ? feedValues.Min() : 0;
            summary.MaxFeed = feedValues.Count > 0 ? feedValues.Max() : 0;

            // Operations without a tool use the default spindle RPM. Laser operations are left
            // out, so a laser-only job reports 0 for both spindle figures.
            List<int> spindleSpeeds = operations
                .Where(o => !IsLaserOperation(o.JobType))
                .Select(o => o.Tool?.CncRpm ?? defaults.General.DefaultSpindleRpm)
                .ToList();

            summary.MinSpindle = spindleSpeeds.Count > 0 ? spindleSpeeds.Min() : 0;
            summary.MaxSpindle = spindleSpeeds.Count > 0 ? spindleSpeeds.Max() : 0;

            // Extents come from the board size, running from the origin to BoardWidth by
            // BoardHeight; toolpath geometry is not read.
            summary.MinX = 0;
            summary.MinY = 0;
            summary.MaxX = apex.BoardWidth;
            summary.MaxY = apex.BoardHeight;
            // This counts expanded operations, so a facade with three stages counts as three.
            summary.OperationCount = operations.Count;

            return summary;
        }

        /// <summary>
        /// The match is ordinal and case-sensitive on the literal "{ToolChangeZ}". A null template
        /// counts as not containing it.
        /// </summary>
        private static bool ContainsToolChangeZPlaceholder(string? template) =>
            template?.Contains("{ToolChangeZ}",
                              StringComparison.Ordinal)
            ?? false;

        /// <summary>
        /// Decided by JobType alone; ToolMode is not consulted.
        /// </summary>
        private static bool IsLaserOperation(JobType jobType) =>
            jobType == JobType.SolderMaskLaserAblation
            || jobType == JobType.SilkscreenLaserAblation;
    }
}
