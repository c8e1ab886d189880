/*
 * Turns an ordered list of prepared operations into one G-code program for a user-defined profile.
 * PostProcessorTemplateRenderer renders the profile's templates, and GCodeBuilder writes each
 * job's motion lines. Both write into the same GCodeBuildResult, so the order of calls is the
 * order of output lines. Tool state carries between operations: a tool change is emitted only when
 * the tool id changes, and a laser job stops the spindle and forgets the tool. Contour and
 * drill-hole counts continue from earlier files and are stored on the result for the next one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FendaTor.Cam.Manufacturing;
using FendaTor.Cam.Toolpaths;
using FendaTor.Cam.Tools;
using FendaTor.Core;
using FendaTor.Cam.Gcode;

namespace FendaTor.Cam.Gcode.PostProcessors
{
    /// <summary>
    /// Holds no state of its own; each BuildProgram call creates its own result, builder and
    /// renderer.
    /// </summary>
    public sealed class CustomProfileProgram
    {
        /// <summary>
        /// Pass earlierFiles as null for the first file of an export, so both limit counters start
        /// at zero. A null or empty operation list returns a result holding only a message, with no
        /// header or footer.
        /// </summary>
        public GCodeBuildResult BuildProgram(
     ApexClass apex,
     IReadOnlyList<ProgramOperationContext> operations,
     PostProcessorProfile profile,
     GCodeBuildResult? earlierFiles = null)
        {
            var result = new GCodeBuildResult();
            // The number format is built before the empty-list check, so a DecimalPlaces outside 0
            // to 8 throws even when there is nothing to output.
            var builder = new GCodeBuilder
            {
                NumberFormat = BuildNumberFormat(profile)
            };

            if (operations == null || operations.Count == 0)
            {
                result.Messages.Add("No operations in sequence.");
                return result;
            }

            // {ToolChangeZ} is written as given, so it is converted to inches when the header
            // selects G20.
            var renderer = new PostProcessorTemplateRenderer(profile, apex, result, ProgramBuilder.SafeZInOutputUnits(apex));

            // The laser blocks are validated once, before any line is written, and only when at
            // least one operation is a laser job. A milling-only program never reaches that check.
            if (operations.Any(static context =>
                context.SequenceItem.Operation.JobType == JobType.SolderMaskLaserAblation ||
                context.SequenceItem.Operation.JobType == JobType.SilkscreenLaserAblation))
            {
                PostProcessorTemplateRenderer.ValidateLaserControlBlocks(profile);
            }

            // These counters run across the whole sequence, and on from the earlier files of the
            // same export, so an edition limit is shared by every contouring or drilling operation
            // rather than applied per operation or per file.
            var usedContours = earlierFiles?.ContourCount ?? 0;
            var usedDrillHoles = earlierFiles?.DrillHoleCount ?? 0;

            renderer.EmitProgramHeader();

            // Null means no tool is loaded yet, or a laser job has retired the tool. Either way,
            // the next operation with a tool gets a full tool change and spindle start.
            Tool? activeTool = null;

            foreach (var context in operations)
            {
                var item = context.SequenceItem;
                var op = item.Operation;
                var settings = context.Settings;

                var isLaserAblation =
                    op.JobType == JobType.SolderMaskLaserAblation ||
                    op.JobType == JobType.SilkscreenLaserAblation;

                // Stopping the spindle and clearing activeTool before a laser job means a milling
                // job after it re-emits the tool change, even for the same tool.
                if (isLaserAblation && activeTool is not null)
                {
                    renderer.EmitSpindleStop();
                    activeTool = null;
                }

                // Two consecutive operations with the same ToolId share one tool change and
                // spindle start. Operations whose Tool is null never trigger a change.
                if (op.Tool is not null && activeTool?.ToolId != op.Tool.ToolId)
                {
                    result.AddLine("");
                    renderer.EmitToolChange(op.Tool, settings);
                    result.AddLine("");
                    renderer.EmitSpindleStart(settings);
                    // Tells the builder to emit the first move after this tool change in the
                    // profile's order. ResolveFirstMoveOrder throws here if the template is
                    // neither of the two accepted texts.
                    builder.RequestFirstMoveAfterNextRapidXy(ResolveFirstMoveOrder(profile.ProgramBlocks.FirstMoveAfterToolChange));

                    activeTool = op.Tool;
                }

                result.AddLine("");
                // Without a display name, the comment falls back to the job type plus the layer,
                // for example "Contouring Bottom".
                var desc = string.IsNullOrWhiteSpace(op.DisplayName)
                    ? $"{op.JobType} {op.Layer}"
                    : $"{op.DisplayName} {op.Layer}";
                renderer.EmitComment(desc);

                // The plain safe-Z rapid is skipped for laser jobs. It is also skipped while the
                // post-tool-change move is still pending, because that move's template already
                // contains the G0 Z{SafeZ} line.
                if (!isLaserAblation && !builder.FirstMoveAfterNextRapidXyPending)
                {
                    // With SafeZ 5 in inch output and a "0.0000" format, this writes "G0 Z0.1969".
                    result.AddLine("G0 Z" + Format(settings.SafeZ, settings, builder.NumberFormat));
                }

                switch (op.JobType)
                {
                    case JobType.Contouring:
                        // With bottom-layer output disallowed, the whole operation is replaced by
                        // a notice; later operations still run.
                        if (!apex.Limits.AllowBottomLayer &&
                            op.Layer == BoardLayer.Bottom)
                        {
                            EmitLicenseLimitNotice(renderer, result, "Basic restriction: bottom layer contours skipped");
                            break;
                        }

                        // Each contour is built as its own one-contour toolpath, so the limit can
                        // stop partway through an operation. For example, with MaxContours 3 and 2
                        // already used in an earlier file, one contour is written and the rest are
                        // skipped with a notice. The cast throws if PreparedToolpath is not a
                        // Toolpath.
                        foreach (var contour in ((Toolpath)context.PreparedToolpath).Contours)
                        {
                            if (usedContours >= apex.Limits.MaxContours)
                            {
                                EmitLicenseLimitNotice(renderer, result, "Basic limit reached: remaining contours skipped");
                                break;
                            }

                            // The counter is incremented before the contour is emitted and counts
                            // only contours that pass the limit check.
                            usedContours++;
                            EmitSingleContour(
                                contour,
                                op.Tool ?? activeTool,
                                settings,
                                isBottomLayer: op.Layer == BoardLayer.Bottom,
                                mirrorX: item.MirrorX,
                                result,
                                builder);
                        }
                        break;

                    case JobType.Clearing:
                        if (!apex.Limits.AllowBottomLayer &&
                            op.Layer == BoardLayer.Bottom)
                        {
                            EmitLicenseLimitNotice(renderer, result, "Basic restriction: bottom layer clearing skipped");
                            break;
                        }

                        // A missing or mistyped clearing toolpath produces only a comment, not an
                        // error, and the loop moves on.
                        if (context.PreparedToolpath is not ClearingToolpath clearing)
                        {
                            renderer.EmitComment("Clearing: no toolpath data");
                            break;
                        }

                        builder.BuildClearing(
                            clearing,
                            op.Tool,
                            settings,
                            isBottomLayer: op.Layer == BoardLayer.Bottom,
                            mirrorX: item.MirrorX,
                            result);
                        break;

                    case JobType.Drilling:
                        {
                            // The limiter is given the global maximum and the holes already used.
                            // After the kept holes are written, its SelectedHoleCount is added to
                            // the running total, and the notice follows those holes.
                            var limited = DrillRegionLimiter.Limit(
                                op.DrillRegions,
                                apex.Limits.MaxDrillHoles,
                                usedDrillHoles);

                            builder.BuildDrilling(
                                limited.Regions,
                                op.Tool,
                                settings,
                                isBottomLayer: op.Layer == BoardLayer.Bottom,
                                mirrorX: item.MirrorX,
                                result);

                            usedDrillHoles += limited.SelectedHoleCount;

                            if (limited.WasLimited)
                            {
                                EmitLicenseLimitNotice(renderer, result, "Basic limit reached: remaining drill holes skipped");
                            }
                        }
                        break;

                    case JobType.EdgeCut:
                        // Edge cuts have only an on/off permission and no count limit.
                        if (!apex.Limits.AllowEdgeCut)
                        {
                            EmitLicenseLimitNotice(renderer, result, "Basic restriction: edge cuts disabled");
                            break;
                        }

                        // This reads op.Toolpath rather than PreparedToolpath, and the cast throws
                        // if it holds any other type.
                        var edgeCutToolpath = (EdgeCutToolpath)op.Toolpath;
                        builder.BuildEdgeCut(
                            edgeCutToolpath,
                            op.Tool,
                            settings,
                            mirrorX: item.MirrorX,
                            result);
                        break;

                    case JobType.AlignmentPins:
                        {
                            var apd = op.AlignmentPins;
                            if (apd == null || apd.PinsWorld.Count == 0)
                            {
                                renderer.EmitComment("Alignment pins: no data");
                                break;
                            }

                            var tool = op.Tool;
                            var pinDiameter = apd.PinDiameter;
                            var millDiameter = tool.MillDiameter;
                            var useDrillMode = tool.Type == ToolType.Drill;
                            // Pins are drilled when the tool is a drill or the pin is at most 0.01
                            // larger than the mill. A 1.00 pin with a 0.995 mill is drilled (1.00
                            // <= 1.005), while a 1.02 pin with a 1.00 mill is cut as a helix.
                            var pinDiameterNotLargerThanMillWithTolerance = pinDiameter <= millDiameter + 0.01;
                            if (useDrillMode || pinDiameterNotLargerThanMillWithTolerance)
                            {
                                builder.BuildAlignmentPinsAsDrills(
                                    apd,
                                    settings,
                                    mirrorX: item.MirrorX,
                                    result);
                            }
                            else
                            {
                                builder.BuildAlignmentPinsHelix(
                                    apd,
                                    tool,
                                    settings,
                                    mirrorX: item.MirrorX,
                                    result);
                            }
                        }
                        break;

                    case JobType.SolderMaskRemoval:
                        {
                            // A failed type match gives null, which produces the "no toolpath
                            // data" comment instead of an exception.
                            var tp = op.Toolpath as SolderMaskToolpath;

                            if (tp == null)
                            {
                                renderer.EmitComment("Solder mask removal: no toolpath data");
                                break;
                            }

                            builder.BuildSolderMaskRemoval(
                                tp,
                                op.Tool,
                                settings,
                                isBottomLayer: op.Layer == BoardLayer.Bottom,
                                mirrorX: item.MirrorX,
                                result);
                        }
                        break;

                    case JobType.SolderMaskLaserAblation:
                        if (context.PreparedToolpath is not LaserAblationToolpath solderMaskLaserToolpath)
                        {
                            renderer.EmitComment("Solder mask laser ablation: no toolpath data");
                            break;
                        }

                        // The renderer's laser start and stop are passed as callbacks. The
                        // profile's laser templates are then written from inside the builder's
                        // motion output, in the same result stream.
                        builder.BuildLaserAblation(
                            solderMaskLaserToolpath,
                            settings,
                            op.Layer == BoardLayer.Bottom,
                            item.MirrorX,
                            result,
                            renderer.EmitLaserStart,
                            renderer.EmitLaserStop);
                        break;

                    case JobType.SilkscreenLaserAblation:
                        if (context.PreparedToolpath is not SilkscreenToolpath silkscreenLaserToolpath)
                        {
                            renderer.EmitComment("Silkscreen laser: no toolpath data");
                            break;
                        }

                        builder.BuildSilkscreenLaser(
                            silkscreenLaserToolpath,
                            settings,
                            op.Layer == BoardLayer.Bottom,
                            item.MirrorX,
                            result,
                            renderer.EmitLaserStart,
                            renderer.EmitLaserStop);
                        break;
                }
            }

            // The counts are stored after the footer so the next file of the export, passed back
            // as earlierFiles, continues from these totals.
            result.AddLine("");
            renderer.EmitProgramFooter();
            result.ContourCount = usedContours;
            result.DrillHoleCount = usedDrillHoles;
            return result;
        }

        /// <summary>
        /// Reports a skipped part twice: as a message the caller can show, and as a comment in the
        /// G-code written by EmitRequiredLicenseComment.
        /// </summary>
        private static void EmitLicenseLimitNotice(
            PostProcessorTemplateRenderer renderer,
            GCodeBuildResult result,
            string message)
        {
            result.Messages.Add(message);
            renderer.EmitRequiredLicenseComment(message);
        }

        /// <summary>
        /// Builds a .NET custom numeric format string. DecimalPlaces 3 gives "0.000", or "0.###"
        /// with SuppressTrailingZeros, so 1.5 prints as "1.500" or "1.5". DecimalPlaces 0 gives
        /// "0", which rounds to whole numbers.
        /// </summary>
        private static string BuildNumberFormat(PostProcessorProfile profile)
        {
            if (profile.DecimalPlaces is < 0 or > 8)
            {
                throw new ArgumentOutOfRangeException(
                    nameof(profile),
                    "Custom post-processor decimal places must be between 0 and 8.");
            }

            if (profile.DecimalPlaces == 0)
            {
                return "0";
            }

            var trailing = profile.SuppressTrailingZeros ? '#' : '0';
            return "0." + new string(trailing, profile.DecimalPlaces);
        }

        private static FirstMoveAfterToolChangeOrder ResolveFirstMoveOrder(string? template)
        {
            // CRLF and lone CR become LF, and outer whitespace is trimmed. Any other difference,
            // such as a trailing space inside a line or a third line, still fails the exact match.
            var normalized = (template ?? string.Empty)
                .Replace("\r\n", "\n", StringComparison.Ordinal)
                .Replace('\r', '\n')
                .Trim();

            // A null or empty template falls through to the throwing arm, like any text other than
            // the two locked orders.
            return normalized switch
            {
                "G0 Z{SafeZ}\nG0 X{X} Y{Y}" => FirstMoveAfterToolChangeOrder.SafeZThenXy,
                "G0 X{X} Y{Y}\nG0 Z{SafeZ}" => FirstMoveAfterToolChangeOrder.XyThenSafeZ,
                _ => throw new InvalidOperationException(
                    "The active custom post-processor contains an unsupported First Move template. " +
                    "Open the Post Processor form and select one of the two locked move orders.")
            };
        }
             
        // ----------------- місцеве складання одного контуру -----------------

        private void EmitSingleContour(
            ToolpathContour contour,
            Tool tool,
            GCodeSettings settings,
            bool isBottomLayer,
            bool mirrorX,
            GCodeBuildResult result,
            GCodeBuilder builder)
        {
            // The one-contour Toolpath carries only the tool id, so builder.Build treats this
            // contour exactly as it would a whole toolpath.
            var tp = new Toolpath
            {
                ToolId = tool.ToolId
            };
            tp.Contours.Add(contour);

            builder.Build(tp, tool, settings, isBottomLayer, mirrorX, result);
        }

        // ----------------- formatting -----------------

        private static string Format(double value, GCodeSettings settings, string numberFormat)
        {
            // Settings hold millimetres, so inch output divides by 25.4. Invariant culture keeps
            // '.' as the decimal separator whatever the system locale.
            var v = settings.UnitsMm ? value : value / 25.4;
            return v.ToString(numberFormat, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
