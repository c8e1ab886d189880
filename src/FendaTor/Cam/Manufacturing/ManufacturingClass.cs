/*
 * Holds the operations derived from an ApexClass and an ordered manufacturing sequence picked from
 * them, and turns that sequence into G-code output and a job summary. LoadFromApex rebuilds the
 * available list from scratch and empties the sequence as well. The editing methods change
 * Sequence in place and renumber SequenceIndex from 1 after every change. Validate reports
 * problems with the sequence, BuildFullGCode passes it to ProgramBuilder, and BuildJobSummary
 * derives Z, feed and spindle ranges from CuttingDefaults per job type rather than from the
 * toolpaths.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using FendaTor.Core;
using FendaTor.Core.Settings;
using FendaTor.Cam.Gcode;
using FendaTor.Cam.Tools;
using FendaTor.Cam.Toolpaths;


namespace FendaTor.Cam.Manufacturing
{
    public class ManufacturingClass
    {
        /// <summary>
        /// Every operation offered for selection, refilled only by LoadFromApex.
        /// </summary>
        public List<ManufacturingOperation> AvailableOperations { get; } = new List<ManufacturingOperation>();
        /// <summary>
        /// Operations chosen for output, in machining order; list position and SequenceIndex are
        /// kept in step by ReindexSequence.
        /// </summary>
        public List<ManufacturingSequenceItem> Sequence { get; } = new List<ManufacturingSequenceItem>();


        public void LoadFromApex(ApexClass apex)
        {
            // Clearing the sequence here keeps it from pointing at operations that are no longer
            // in the available list.
            AvailableOperations.Clear();
            Sequence.Clear();

            // A null source leaves both lists empty.
            if (apex == null)
                return;

            // Top Contour
            if (apex.TopContourToolpath != null)
            {
                AvailableOperations.Add(new ManufacturingOperation
                {
                    JobType = JobType.Contouring,
                    Layer = BoardLayer.Top,
                    Toolpath = apex.TopContourToolpath,
                    Tool = apex.ActiveContourTool
                });
            }

            // Bottom Contour
            if (apex.BottomContourToolpath != null)
            {
                AvailableOperations.Add(new ManufacturingOperation
                {
                    JobType = JobType.Contouring,
                    Layer = BoardLayer.Bottom,
                    Toolpath = apex.BottomContourToolpath,
                    Tool = apex.ActiveContourTool
                });
            }


            // Drill operations
            if (apex.DrillOperations != null && apex.DrillOperations.Count > 0)
            {
                // Drill operations are taken as already built and added in their given order.
                foreach (var drillOp in apex.DrillOperations)
                    AvailableOperations.Add(drillOp);
            }


            // Edge Cut
            if (apex.OuterEdgeCut != null)
            {
                AvailableOperations.Add(new ManufacturingOperation
                {
                    JobType = JobType.EdgeCut,
                    Layer = BoardLayer.Top,
                    Toolpath = apex.OuterEdgeCut,
                    Tool = apex.ActiveEdgeMillTool
                });
            }


            // The inner cut is also tagged Top, but it uses the inner mill tool rather than the
            // edge mill tool.
            if (apex.InnerEdgeCut != null)
            {
                AvailableOperations.Add(new ManufacturingOperation
                {
                    JobType = JobType.EdgeCut,
                    Layer = BoardLayer.Top,
                    Toolpath = apex.InnerEdgeCut,
                    Tool = apex.ActiveInnerMillTool
                });
            }


            // Alignment pins
            if (apex.AlignmentPinOperations != null)
            {
                // Alignment pin operations are added as built, with no check for an empty list.
                AvailableOperations.AddRange(apex.AlignmentPinOperations);
            }


            // Solder mask removal
            if (apex.SolderMaskToolpaths != null && apex.SolderMaskToolpaths.Count > 0)
            {
                foreach (var mask in apex.SolderMaskToolpaths)
                {
                    AvailableOperations.Add(new ManufacturingOperation
                    {
                        JobType = JobType.SolderMaskRemoval,
                        Layer = string.Equals(mask.Layer, "F.Cu", StringComparison.OrdinalIgnoreCase)
                            ? BoardLayer.Top
                            : BoardLayer.Bottom,
                        Toolpath = mask,
                        Tool = mask.Tool
                    });
                }
            }
        }

        /// <summary>
        /// A null operation is ignored; the same operation may be added more than once as separate
        /// items.
        /// </summary>
        public void AddToSequence(ManufacturingOperation op)
        {
            if (op == null) return;

            var item = new ManufacturingSequenceItem
            {
                SequenceIndex = Sequence.Count + 1,
                Operation = op,
                MirrorX = false
            };

            Sequence.Add(item);
            // Renumbering after the add keeps indices contiguous even if items were changed
            // directly.
            ReindexSequence();
        }

        public void RemoveFromSequence(int index)
        {
            // An out-of-range index is ignored silently rather than thrown.
            if (index < 0 || index >= Sequence.Count) return;

            Sequence.RemoveAt(index);
            ReindexSequence();
        }

        public void UpInSequence(int index)
        {
            // The first item cannot move up, so index 0 is a no-op, as is an out-of-range index.
            if (index <= 0 || index >= Sequence.Count) return;

            var tmp = Sequence[index];
            Sequence[index] = Sequence[index - 1];
            Sequence[index - 1] = tmp;

            ReindexSequence();
        }

        public void DownInSequence(int index)
        {
            // The last item cannot move down, so Count - 1 is a no-op.
            if (index < 0 || index >= Sequence.Count - 1) return;

            var tmp = Sequence[index];
            Sequence[index] = Sequence[index + 1];
            Sequence[index + 1] = tmp;

            ReindexSequence();
        }


        /// <summary>
        /// Sets SequenceIndex to position plus one, e.g. three items become 1, 2, 3.
        /// </summary>
        private void ReindexSequence()
        {
            for (int i = 0; i < Sequence.Count; i++)
                Sequence[i].SequenceIndex = i + 1;
        }

        /// <summary>
        /// Collects every issue rather than stopping at the first; returns true only when the list
        /// stays empty.
        /// </summary>
        public bool Validate(out List<string> issues)
        {
            issues = new List<string>();

            if (Sequence.Count == 0)
                issues.Add("No operations selected for manufacturing.");

            // Only contouring operations count toward the flip warning, so a bottom solder mask
            // pass alone does not trigger it.
            bool hasTop = Sequence.Any(s => s.Operation.JobType == JobType.Contouring && s.Operation.Layer == BoardLayer.Top);
            bool hasBottom = Sequence.Any(s => s.Operation.JobType == JobType.Contouring && s.Operation.Layer == BoardLayer.Bottom);

            if (hasTop && hasBottom)
                issues.Add("Job contains both Top and Bottom operations. Board flip required.");

            // Check that all operations have a tool
            foreach (var s in Sequence)
            {
                if (s.Operation.Tool == null)
                    issues.Add($"Operation '{s.Operation.JobType}' has no tool assigned.");
            }

            return issues.Count == 0;
        }


        /// <summary>
        /// The result goes to the app data location unless a non-blank folder is given.
        /// </summary>
        public void BuildFullGCode(ApexClass apex, string outputFile, string outputFolder = null)
        {
            var builder = new ProgramBuilder(this);
            GCodeBuildResult result = builder.BuildProgram(apex, Sequence);

            if (string.IsNullOrWhiteSpace(outputFolder))
                apex.WriteResultToAppData(outputFile, result);
            else
                apex.WriteResultToFolder(outputFolder, outputFile, result);
        }

        // -------------------------
        // Job Summary
        // -------------------------
        public ApexClass.JobSummaryInfo BuildJobSummary(ApexClass apex, CuttingDefaults defaults)
        {
            var summary = new ApexClass.JobSummaryInfo();

            // Only include operations that are currently in the sequence
            var ops = Sequence.Select(s => s.Operation).ToList();
            // An empty sequence returns the summary with default values before any Min or Max is
            // called.
            if (ops.Count == 0)
                return summary;

            // ---- 3D limits (from active sequence only) ----
            var depths = new List<double>();

            foreach (var op in ops)
            {
                // Depths come from CuttingDefaults by job type, not from each operation's own
                // toolpath.
                switch (op.JobType)
                {
                    case JobType.Contouring:
                        depths.Add(defaults.Contouring.CutDepth);
                        break;

                    case JobType.Drilling:
                        depths.Add(defaults.Drilling.DrillDepth);
                        break;

                    case JobType.EdgeCut:
                        // Edge cuts go through the board, so their depth is thickness plus the
                        // extra cut depth.
                        depths.Add(defaults.EdgeCut.BoardThickness + defaults.EdgeCut.ExtraCutDepth);
                        break;

                    case JobType.AlignmentPins:
                        depths.Add(defaults.AlignmentPins.PinDepth);
                        break;

                    case JobType.SolderMaskRemoval:
                        depths.Add(defaults.SolderMaskRemoval.CutDepth);
                        break;
                }
            }

            // Depths are positive, so the deepest one becomes the lowest Z, e.g. depths 0.1 and
            // 1.8 give -1.8.
            summary.LowestZ = -depths.Max();
            summary.HighestZ = defaults.General.SafeZ;

            // ---- Feed rate range ----
            var feeds = new List<double>();

            foreach (var op in ops)
            {
                switch (op.JobType)
                {
                    case JobType.Contouring:
                        feeds.Add(defaults.Contouring.FeedRate);
                        feeds.Add(defaults.Contouring.PlungeRate);
                        break;

                    // Drilling adds the contouring feed rate as its only entry in the feed range.
                    case JobType.Drilling:
                        feeds.Add(defaults.Contouring.FeedRate);
                        break;

                    case JobType.EdgeCut:
                        feeds.Add(defaults.EdgeCut.FeedRate);
                        feeds.Add(defaults.EdgeCut.PlungeRate);
                        break;

                    case JobType.AlignmentPins:
                        feeds.Add(defaults.EdgeCut.FeedRate);
                        feeds.Add(defaults.AlignmentPins.PlungeRate);
                        break;

                    case JobType.SolderMaskRemoval:
                        feeds.Add(defaults.SolderMaskRemoval.FeedRate);
                        feeds.Add(defaults.SolderMaskRemoval.PlungeRate);
                        break;
                }
            }

            summary.MinFeed = feeds.Min();
            summary.MaxFeed = feeds.Max();

            // ---- Spindle RPM range ----
            var rpms = ops.Select(o => o.Tool?.CncRpm ?? defaults.General.DefaultSpindleRpm).ToList();
            summary.MinSpindle = rpms.Min();
            summary.MaxSpindle = rpms.Max();

            // ---- X/Y range: board footprint (from apex size) ----
            summary.MinX = 0;
            summary.MinY = 0;
            summary.MaxX = apex.BoardWidth;
            summary.MaxY = apex.BoardHeight;

            summary.OperationCount = ops.Count;

            return summary;
        }

    }
}
