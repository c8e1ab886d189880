/*
 * Turns CAM toolpaths into G-code text: isolation contours, clearing zones, drill holes, edge cuts
 * with tabs, alignment pins, solder-mask pockets and laser strokes. Each public Build method
 * creates a fresh GCodeWriter, sets its units from the settings and calls one private Emit method.
 * Every source point passes through Transform, backed by a shared CamCoordinateTransform, before
 * it is written. Rapid XY moves go through EmitRapidXy, which consumes a one-shot first-move order
 * set by RequestFirstMoveAfterNextRapidXy. When OptimizePathMotions is on, paths are handed to
 * ToolpathMotionOptimizer and written as G1/G2/G3 by EmitMotionPath. Edge cuts split each loop by
 * arc length into gap-free spans and may repeat over several depths.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Runtime.CompilerServices;
using FendaTor.Cam.Toolpaths;
using FendaTor.Cam.Tools;
using FendaTor.Core.Settings;
using FendaTor.Regions;

namespace FendaTor.Cam.Gcode
{
    /// <summary>
    /// An instance keeps two pieces of state across calls: the pending first-move order and the
    /// coordinate transform. A request made before one Build call therefore affects the first rapid
    /// XY move of whichever Build runs next.
    /// </summary>
    public class GCodeBuilder
    {
        /// <summary>
        /// Number format used for generated coordinates, feed, depth and safe-Z values.
        /// </summary>
        public string NumberFormat { get; set; } = "F4";

        /// <summary>
        /// True only when the pending order is XyThenSafeZ. A SafeZThenXy request reads as false
        /// here, even though FirstMoveAfterNextRapidXyPending is true.
        /// </summary>
        public bool SafeZAfterNextRapidXyPending =>
            _pendingFirstMoveOrder == FirstMoveAfterToolChangeOrder.XyThenSafeZ;

        /// <summary>
        /// Stays true until EmitRapidXy consumes the order. If the next Build emits no rapid move,
        /// the order stays pending for a later Build.
        /// </summary>
        public bool FirstMoveAfterNextRapidXyPending => _pendingFirstMoveOrder.HasValue;

        public void RequestSafeZAfterNextRapidXy()
        {
            // Shorthand for the XY-first order: move over the start point, then rise to safe Z.
            RequestFirstMoveAfterNextRapidXy(FirstMoveAfterToolChangeOrder.XyThenSafeZ);
        }

        public void RequestFirstMoveAfterNextRapidXy(FirstMoveAfterToolChangeOrder order)
        {
            // Rejects values that are not named members of the enum, such as arbitrary casts from
            // int. A valid call replaces any order that is still pending.
            if (!Enum.IsDefined(typeof(FirstMoveAfterToolChangeOrder), order))
                throw new ArgumentOutOfRangeException(nameof(order));
            _pendingFirstMoveOrder = order;
        }

        /// <summary>
        /// Null means no pending order; EmitRapidXy reads this field and clears it.
        /// </summary>
        private FirstMoveAfterToolChangeOrder? _pendingFirstMoveOrder;

        public void Build(Toolpath toolpath, Tool tool, GCodeSettings settings, bool isBottomLayer, bool mirrorX, GCodeBuildResult result)
        {
            // A new writer for every call means each Build produces a self-contained chunk,
            // starting with the units setting.
            var w = new GCodeWriter();
            w.SetUnits(settings.UnitsMm);

            EmitToolpath(toolpath, settings, isBottomLayer, mirrorX, w);

            // The first chunk replaces an empty or null result text; later chunks are
            // concatenated, so successive Build calls stack into one program in call order.
            if (string.IsNullOrEmpty(result.GCodeText))
                result.GCodeText = w.GetText();
            else
                result.GCodeText += w.GetText();
        }

        public void BuildClearing(ClearingToolpath clearingToolpath, Tool tool, GCodeSettings settings,
            bool isBottomLayer, bool mirrorX, GCodeBuildResult result)
        {
            // Both arguments are checked before anything is written, so a null argument leaves the
            // result untouched.
            ArgumentNullException.ThrowIfNull(clearingToolpath);
            ArgumentNullException.ThrowIfNull(tool);

            var w = new GCodeWriter();
            w.SetUnits(settings.UnitsMm);

            EmitClearingToolpath(clearingToolpath, settings, isBottomLayer, mirrorX, w);

            if (string.IsNullOrEmpty(result.GCodeText))
                result.GCodeText = w.GetText();
            else
                result.GCodeText += w.GetText();
        }

        public void BuildDrilling(
            IReadOnlyList<DrillRegion> drillRegions,
            Tool tool,
            GCodeSettings settings,
            bool isBottomLayer,
            bool mirrorX,
            GCodeBuildResult result)
        {
            var w = new GCodeWriter();
            w.SetUnits(settings.UnitsMm);

            EmitDrilling(
                drillRegions,
                settings,
                isBottomLayer,
                mirrorX,
                w);

            if (string.IsNullOrEmpty(result.GCodeText))
                result.GCodeText = w.GetText();
            else
                result.GCodeText += w.GetText();
        }

        /// <summary>
        /// Edge cut: follows each board outline loop and lifts to safe Z across every
        /// entry in <see cref="EdgeCutToolpath.Gaps"/>, so the tabs stay attached to
        /// the panel frame.
        /// </summary>
        public void BuildEdgeCut(
            EdgeCutToolpath edgeCut,
            Tool tool,
            GCodeSettings settings,
            bool mirrorX,
            GCodeBuildResult result)
        {
            var w = new GCodeWriter();
            w.SetUnits(settings.UnitsMm);

            EmitEdgeCut(edgeCut, tool, settings, mirrorX, w);

            if (string.IsNullOrEmpty(result.GCodeText))
                result.GCodeText = w.GetText();
            else
                result.GCodeText += w.GetText();
        }

        /// <summary>
        /// Pins are drilled at their world positions as plain holes; the bottom-layer flag is
        /// forced to false, and the drill tool comes from pins.Tool rather than from a parameter.
        /// </summary>
        public void BuildAlignmentPinsAsDrills(
            AlignmentPinsData pins,
            GCodeSettings settings,
            bool mirrorX,
            GCodeBuildResult result)
        {
            var drillRegions = ConvertPinsToDrillRegions(pins);
            BuildDrilling(drillRegions, pins.Tool, settings, isBottomLayer: false, mirrorX: mirrorX, result);
        }

        /// <summary>
        /// Mills each pin hole by helical interpolation; nothing is appended beyond the units chunk
        /// if the tool is not smaller than the pin (see EmitAlignmentPinsHelix).
        /// </summary>
        public void BuildAlignmentPinsHelix(
            AlignmentPinsData pins,
            Tool tool,
            GCodeSettings settings,
            bool mirrorX,
            GCodeBuildResult result)
        {
            var w = new GCodeWriter();
            w.SetUnits(settings.UnitsMm);

            EmitAlignmentPinsHelix(pins, tool, settings, mirrorX, w);

            if (string.IsNullOrEmpty(result.GCodeText))
                result.GCodeText = w.GetText();
            else
                result.GCodeText += w.GetText();
        }


        public void BuildSolderMaskRemoval(
            SolderMaskToolpath toolpath,
            Tool tool,
            GCodeSettings settings,
            bool isBottomLayer,
            bool mirrorX,
            GCodeBuildResult result)
        {
            var w = new GCodeWriter();
            w.SetUnits(settings.UnitsMm);

            EmitSolderMaskRemoval(toolpath, settings, isBottomLayer, mirrorX, w);

            if (string.IsNullOrEmpty(result.GCodeText))
                result.GCodeText = w.GetText();
            else
                result.GCodeText += w.GetText();
        }

        /// <summary>
        /// All five reference arguments are checked first. Stroke validation for passes, power and
        /// feed happens later, inside EmitLaserStrokes.
        /// </summary>
        public void BuildLaserAblation(
            LaserAblationToolpath toolpath,
            GCodeSettings settings,
            bool isBottomLayer,
            bool mirrorX,
            GCodeBuildResult result,
            Action<double> emitLaserStart,
            Action emitLaserStop)
        {
            ArgumentNullException.ThrowIfNull(toolpath);
            ArgumentNullException.ThrowIfNull(settings);
            ArgumentNullException.ThrowIfNull(result);
            ArgumentNullException.ThrowIfNull(emitLaserStart);
            ArgumentNullException.ThrowIfNull(emitLaserStop);

            // Unlike the milling builders, the writer is constructed with the result itself
            // instead of having its text appended afterwards. The units line and the optional
            // offset comment come before any stroke.
            var writer = new GCodeWriter(result);
            writer.SetUnits(settings.UnitsMm);
            EmitLaserHeadOffsetComment(writer, settings);
            EmitLaserAblation(toolpath, settings, isBottomLayer, mirrorX, writer, emitLaserStart, emitLaserStop);
        }

        /// <summary>
        /// Silkscreen strokes keep their own Closed flags, and this path turns on constrained path
        /// blending so the strokes are wrapped in G64 commands.
        /// </summary>
        public void BuildSilkscreenLaser(
            SilkscreenToolpath toolpath,
            GCodeSettings settings,
            bool isBottomLayer,
            bool mirrorX,
            GCodeBuildResult result,
            Action<double> emitLaserStart,
            Action emitLaserStop)
        {
            ArgumentNullException.ThrowIfNull(toolpath);
            ArgumentNullException.ThrowIfNull(settings);
            ArgumentNullException.ThrowIfNull(result);
            ArgumentNullException.ThrowIfNull(emitLaserStart);
            ArgumentNullException.ThrowIfNull(emitLaserStop);

            var writer = new GCodeWriter(result);
            writer.SetUnits(settings.UnitsMm);
            EmitLaserHeadOffsetComment(writer, settings);
            EmitLaserStrokes(
                toolpath.Strokes.Select(stroke => new LaserStrokeGeometry(stroke.Points, stroke.Closed)),
                toolpath.Passes,
                toolpath.PowerValue,
                settings,
                isBottomLayer,
                mirrorX,
                writer,
                emitLaserStart,
                emitLaserStop,
                constrainPathBlending: true);
        }

        /// <summary>
        /// Documents the measured laser head offset without changing toolpath
        /// coordinates.
        /// </summary>
        private static void EmitLaserHeadOffsetComment(GCodeWriter writer, GCodeSettings settings)
        {
            // The comment is written only when the offset option is enabled; toolpath coordinates
            // are never shifted here.
            if (!settings.UseLaserHeadOffset)
                return;

            // The three-part format gives positive, negative and zero cases, so a measured X of
            // 0.25 prints as +0.250 and its compensation as -0.250. Invariant formatting keeps a
            // dot as the decimal separator.
            writer.AddLine(FormattableString.Invariant(
                $"( Laser head offset enabled: measured X {settings.LaserHeadOffsetX:+0.000;-0.000;0.000} mm Y {settings.LaserHeadOffsetY:+0.000;-0.000;0.000} mm; machine compensation X {-settings.LaserHeadOffsetX:+0.000;-0.000;0.000} mm Y {-settings.LaserHeadOffsetY:+0.000;-0.000;0.000} mm )"));
        }

        /// <summary>
        /// For each usable contour: a rapid move to its start, a plunge to cut depth at FeedZ, a
        /// walk along the path, then a retract to safe Z. A null toolpath or null contour list
        /// writes nothing.
        /// </summary>
        private void EmitToolpath(Toolpath toolpath, GCodeSettings settings, bool isBottomLayer, bool mirrorX, GCodeWriter w)
        {
            if (toolpath == null) return;
            if (toolpath.Contours == null) return;

            int contoursEmitted = 0;
            int contoursSkipped = 0;

            foreach (var contour in toolpath.Contours)
            {
                if (contour == null)
                {
                    contoursSkipped++;
                    continue;
                }

                if (contour.Path == null)
                {
                    contoursSkipped++;
                    continue;
                }

                // A contour needs at least two points to describe a move, so one-point paths are
                // skipped like nulls.
                if (contour.Path.Count < 2)
                {
                    contoursSkipped++;
                    continue;
                }

                var (sx, sy) = contour.Path[0];
                double x0n, y0n;
                Transform(sx, sy, isBottomLayer, mirrorX, settings, out x0n, out y0n);

                try
                {
                    var (x0, y0) = contour.Path[0];
                    double x0a, y0a;
                    Transform(x0, y0, isBottomLayer, mirrorX, settings, out x0a, out y0a);
                    // This may also emit the pending first-move Z lift around the XY rapid.
                    EmitRapidXy(w, settings, x0a, y0a);
                    // Depth is stored positive and negated here, so a CutDepth of 0.1 plunges to Z
                    // -0.1.
                    w.AddLine($"G1 {w.Z(-settings.CutDepth, NumberFormat)} {w.F(settings.FeedZ, NumberFormat)}");

                    if (settings.OptimizePathMotions)
                    {
                        EmitOptimizedContourMotions(contour.Path, settings, isBottomLayer, mirrorX, w);
                    }
                    else
                    {
                        for (int i = 1; i < contour.Path.Count; i++)
                        {
                            var (x, y) = contour.Path[i];
                            double xt, yt;
                            Transform(x, y, isBottomLayer, mirrorX, settings, out xt, out yt);

                            // The feed word is written only on the first XY move, because F stays
                            // modal for the following G1 lines.
                            if (i == 1)
                                w.AddLine($"G1 {w.X(xt, NumberFormat)} {w.Y(yt, NumberFormat)} {w.F(settings.FeedXY, NumberFormat)}");
                            else
                                w.AddLine($"G1 {w.X(xt, NumberFormat)} {w.Y(yt, NumberFormat)}");
                        }
                    }

                    // Every finished contour lifts to full safe Z before the next rapid move.
                    w.AddLine($"G0 {w.Z(settings.SafeZ, NumberFormat)}");
                    contoursEmitted++;
                }
                catch (Exception)
                {
                    // A contour whose emission throws is counted as skipped, and the loop moves on
                    // to the remaining contours. Any lines already written for that contour stay
                    // in the output, followed by a retract to safe Z.
                    w.AddLine($"G0 {w.Z(settings.SafeZ, NumberFormat)}");
                    contoursSkipped++;
                }
            }
        }

        /// <summary>
        /// Zones are cut in SortIndex order. Within a zone, consecutive contours joined by a
        /// stay-down link are cut without lifting; other contours are separated by a shallow
        /// retract.
        /// </summary>
        private void EmitClearingToolpath(
            ClearingToolpath toolpath,
            GCodeSettings settings,
            bool isBottomLayer,
            bool mirrorX,
            GCodeWriter writer)
        {
            // The inner-loop retract height is clamped to the range 0 to SafeZ. With SafeZ 1, an
            // InnerLoopSafeZ of 2 becomes 1 and -0.5 becomes 0; a negative SafeZ forces 0.
            var stayDownRetract = Math.Clamp(
                settings.InnerLoopSafeZ,
                0.0,
                Math.Max(0.0, settings.SafeZ));

            foreach (var zone in toolpath.Zones.OrderBy(zone => zone.SortIndex))
            {
                var contours = zone.EnumerateCuttingContours().ToList();
                // Unusable contours are removed before indexing, so the neighbour lookups below
                // see exactly the list that is emitted.
                contours.RemoveAll(contour => contour?.Path == null || contour.Path.Count < 2);
                for (var contourIndex = 0; contourIndex < contours.Count; contourIndex++)
                {
                    var contour = contours[contourIndex];
                    // A contour gets a rapid and a plunge only when it is first or has no link
                    // from its predecessor. A linked contour continues from the connector end at
                    // cut depth.
                    if (contourIndex == 0
                        || !zone.TryGetStayDownLink(contours[contourIndex - 1], contour, out _))
                    {
                        var (startX, startY) = contour.Path[0];
                        Transform(
                            startX,
                            startY,
                            isBottomLayer,
                            mirrorX,
                            settings,
                            out var startTx,
                            out var startTy);
                        EmitRapidXy(writer, settings, startTx, startTy);
                        writer.AddLine(
                            $"G1 {writer.Z(-settings.CutDepth, NumberFormat)} {writer.F(settings.FeedZ, NumberFormat)}");
                    }

                    if (settings.OptimizePathMotions)
                    {
                        EmitOptimizedContourMotions(
                            contour.Path,
                            settings,
                            isBottomLayer,
                            mirrorX,
                            writer);
                    }
                    else
                    {
                        for (var pointIndex = 1; pointIndex < contour.Path.Count; pointIndex++)
                        {
                            var (x, y) = contour.Path[pointIndex];
                            Transform(x, y, isBottomLayer, mirrorX, settings, out var tx, out var ty);
                            var feed = pointIndex == 1 ? $" {writer.F(settings.FeedXY, NumberFormat)}" : string.Empty;
                            writer.AddLine($"G1 {writer.X(tx, NumberFormat)} {writer.Y(ty, NumberFormat)}{feed}");
                        }
                    }

                    // A link to the next contour replaces the retract with a straight feed move to
                    // the connector's last point; intermediate connector points are not emitted.
                    var hasNextContour = contourIndex < contours.Count - 1;
                    ClearingStayDownLink? stayDownLink = null;
                    if (hasNextContour
                        && zone.TryGetStayDownLink(
                            contour,
                            contours[contourIndex + 1],
                            out stayDownLink)
                        && stayDownLink != null)
                    {
                        var connectorEnd = stayDownLink.Connector.Path[^1];
                        Transform(
                            connectorEnd.Item1,
                            connectorEnd.Item2,
                            isBottomLayer,
                            mirrorX,
                            settings,
                            out var connectorTx,
                            out var connectorTy);
                        writer.AddLine(
                            $"G1 {writer.X(connectorTx, NumberFormat)} {writer.Y(connectorTy, NumberFormat)} "
                            + $"{writer.F(settings.FeedXY, NumberFormat)}");
                        // The continue skips the retract, so the tool stays down into the next
                        // contour, whose own plunge is also skipped.
                        continue;
                    }

                    // Between contours of a zone the tool lifts only to the clamped inner height;
                    // after the zone's last contour it lifts to full safe Z.
                    var retractZ = hasNextContour ? stayDownRetract : settings.SafeZ;
                    writer.AddLine($"G0 {writer.Z(retractZ, NumberFormat)}");
                }
            }
        }

        private void EmitOptimizedContourMotions(
            IReadOnlyList<(double X, double Y)> sourcePath,
            GCodeSettings settings,
            bool isBottomLayer,
            bool mirrorX,
            GCodeWriter writer)
        {
            // A path counts as closed only with more than two points and coincident ends within
            // 1e-9, so a two-point out-and-back path is treated as open.
            var isClosed = sourcePath.Count > 2
                && Distance(sourcePath[0], sourcePath[^1]) <= 1e-9;
            var optimizedPath = CreateOptimizedMotionPath(
                sourcePath,
                isClosed,
                settings,
                isBottomLayer,
                mirrorX);
            // The local flag starts false, so each optimized contour restates the feed on its
            // first motion.
            var feedWritten = false;
            EmitMotionPath(writer, optimizedPath, settings.FeedXY, ref feedWritten);
        }

        /// <summary>
        /// Points are transformed before optimizing, so the tolerances apply to output coordinates
        /// after mirroring. The arc, chord and line tolerances are fixed here; the arc style,
        /// decimal places and units come from the settings.
        /// </summary>
        private MotionPath CreateOptimizedMotionPath(
            IReadOnlyList<(double X, double Y)> sourcePath,
            bool isClosed,
            GCodeSettings settings,
            bool isBottomLayer,
            bool mirrorX)
        {
            var transformed = new List<(double X, double Y)>(sourcePath.Count);
            foreach (var (x, y) in sourcePath)
            {
                Transform(x, y, isBottomLayer, mirrorX, settings, out var tx, out var ty);
                transformed.Add((tx, ty));
            }

            var optimizer = new ToolpathMotionOptimizer();
            var result = optimizer.Optimize(
                transformed,
                isClosed,
                new MotionOptimizationOptions
                {
                    ArcToleranceMm = 0.01,
                    ArcChordToleranceMm = 0.02,
                    LineToleranceMm = 0.001,
                    RequireGrblCompatibleArcs =
                        settings.ArcOutputMode
                        == FendaTor.Cam.Gcode.PostProcessors.PostProcessorArcOutputMode
                            .GrblCompatibleCircularInterpolation,
                    OutputDecimalPlaces = settings.MotionOutputDecimalPlaces,
                    OutputUnitsMm = settings.UnitsMm
                });

            return result.Path;
        }

        /// <summary>
        /// The shared ref flag lets one caller write the feed once across several paths.
        /// Solder-mask removal relies on this; other callers pass a fresh false.
        /// </summary>
        private void EmitMotionPath(
            GCodeWriter writer,
            MotionPath path,
            double feedRate,
            ref bool feedWritten)
        {
            foreach (var motion in path.Motions)
            {
                // Only the first motion gets the F word while the flag is false; after that the
                // string is empty.
                var feed = feedWritten ? string.Empty : $" {writer.F(feedRate, NumberFormat)}";
                if (motion is LineMotion line)
                {
                    writer.AddLine($"G1 {writer.X(line.End.X, NumberFormat)} {writer.Y(line.End.Y, NumberFormat)}{feed}");
                }
                else if (motion is ArcMotion arc)
                {
                    var command = arc.Clockwise ? "G2" : "G3";
                    var i = arc.Center.X - arc.Start.X;
                    var j = arc.Center.Y - arc.Start.Y;
                    writer.AddLine($"{command} {writer.X(arc.End.X, NumberFormat)} {writer.Y(arc.End.Y, NumberFormat)} {writer.I(i, NumberFormat)} {writer.J(j, NumberFormat)}{feed}");
                }
                else
                {
                    // Any motion type other than line or arc throws. Inside EmitToolpath's try
                    // block, that contour is counted as skipped.
                    throw new InvalidOperationException(
                        $"Unsupported optimized motion type '{motion.GetType().Name}'.");
                }

                feedWritten = true;
            }
        }

        /// <summary>
        /// Each hole is a single straight plunge to -DrillDepth at FeedZ and a rapid lift, with no
        /// pecking. Regions and holes are visited in list order, and null or empty input writes
        /// nothing.
        /// </summary>
        private void EmitDrilling(
            IReadOnlyList<DrillRegion> drillRegions,
            GCodeSettings settings,
            bool isBottomLayer,
            bool mirrorX,
            GCodeWriter w)
        {
            if (drillRegions == null || drillRegions.Count == 0)
                return;

            foreach (var region in drillRegions)
            {
                foreach (var hole in region.Holes)
                {
                    Transform(hole.X, hole.Y, isBottomLayer, mirrorX, settings, out var x, out var y);
                    EmitRapidXy(w, settings, x, y);
                    w.AddLine($"G1 {w.Z(-settings.DrillDepth, NumberFormat)} {w.F(settings.FeedZ, NumberFormat)}");
                    w.AddLine($"G0 {w.Z(settings.SafeZ, NumberFormat)}");
                }
            }
        }

        /// <summary>
        /// Builds the list of pass depths and repeats every loop at each one. The full depth is
        /// always the last entry.
        /// </summary>
        private void EmitEdgeCut(
            EdgeCutToolpath edgeCut,
            Tool tool,
            GCodeSettings settings,
            bool mirrorX,
            GCodeWriter w)
        {
            // Multi-pass: if MaxDepthPerPass is positive and smaller than the full
            // CutDepth, the cut is performed in incremental Z steps by re-emitting
            // the same loop+gaps at successively deeper depths, so the tool-down/tool-up
            // behaviour around gaps is identical at every depth level.
            var fullDepth = settings.CutDepth;
            var perPass = settings.MaxDepthPerPass;
            IReadOnlyList<double> depths;
            // A single pass at full depth is used when multi-depth is off, the step is not
            // positive, or the step already reaches the full depth.
            if (!settings.MultiDepthEnabled || perPass <= 0.0 || perPass >= fullDepth)
            {
                depths = new List<double> { -fullDepth };
            }
            else
            {
                // For example, CutDepth 1.6 with MaxDepthPerPass 0.5 gives four passes at -0.5,
                // -1.0, -1.5 and -1.6, because Math.Min caps the last step.
                var passes = (int)Math.Ceiling(fullDepth / perPass);
                var list = new List<double>(passes);
                for (var i = 1; i <= passes; i++)
                    list.Add(-Math.Min(i * perPass, fullDepth));
                depths = list;
            }

            foreach (var cutZ in depths)
                EmitEdgeCutPass(edgeCut, cutZ, settings, mirrorX, w);
        }

        /// <summary>
        /// The arc-length counter restarts at zero for every loop, so each gap's CenterDistance is
        /// measured from the start of every loop in Loops.
        /// </summary>
        private void EmitEdgeCutPass(
            EdgeCutToolpath edgeCut,
            double cutZ,
            GCodeSettings settings,
            bool mirrorX,
            GCodeWriter w)
        {
            foreach (var loop in edgeCut.Loops)
            {
                var pts = loop.Path;
                if (pts == null || pts.Count < 2)
                    continue;
                // A null gap list is treated as having no gaps, so every loop is cut through.
                var gaps = edgeCut.Gaps ?? new List<EdgeGap>();

                var safeZ = settings.SafeZ;
                if (settings.OptimizePathMotions)
                {
                    // The optimized route computes whole gap-free polylines up front instead of
                    // walking segment by segment.
                    EmitOptimizedEdgeCutLoop(pts, gaps, cutZ, settings, mirrorX, w);
                    continue;
                }

                // Edge cuts always pass false for the bottom-layer flag; only the X mirror option
                // affects them.
                Transform(pts[0].X, pts[0].Y, isBottomLayer: false, mirrorX, settings,
                    out var x0, out var y0);
                EmitRapidXy(w, settings, x0, y0);

                // Walk segments tracking cumulative arc-length. A segment may span
                // several gaps, so every visible span is emitted from its entry
                // to its exit, lifting to safe Z in between.
                double cumulative = 0.0;
                var toolDown = false;
                double lastX = x0, lastY = y0;

                for (var si = 1; si < pts.Count; si++)
                {
                    var segLen = Distance(pts[si - 1], pts[si]);
                    // Zero-length segments are skipped without advancing the arc length.
                    if (segLen <= 1e-9) continue;
                    var segStart = cumulative;
                    var segEnd = cumulative + segLen;
                    // Visible parts are held as fractions of the segment, 0 at its start and 1 at
                    // its end, and each overlapping gap is subtracted in turn.
                    var visibleSpans = new List<(double Start, double End)> { (0.0, 1.0) };
                    foreach (var gap in gaps)
                    {
                        // For example, a gap with centre 12 and width 2 hides 11 to 13. On a
                        // segment from 10 to 20 that maps to 0.1 to 0.3, leaving spans (0, 0.1)
                        // and (0.3, 1).
                        var gapStart = gap.CenterDistance - gap.Width / 2.0;
                        var gapEnd = gap.CenterDistance + gap.Width / 2.0;
                        if (gapEnd <= segStart || gapStart >= segEnd)
                            continue;

                        var hiddenStart = Math.Clamp((gapStart - segStart) / (segEnd - segStart), 0.0, 1.0);
                        var hiddenEnd = Math.Clamp((gapEnd - segStart) / (segEnd - segStart), 0.0, 1.0);
                        var subtracted = new List<(double Start, double End)>();

                        foreach (var span in visibleSpans)
                        {
                            if (hiddenEnd <= span.Start || hiddenStart >= span.End)
                            {
                                subtracted.Add(span);
                                continue;
                            }

                            if (span.Start < hiddenStart)
                                subtracted.Add((span.Start, hiddenStart));
                            if (hiddenEnd < span.End)
                                subtracted.Add((hiddenEnd, span.End));
                        }

                        visibleSpans = subtracted;
                        if (visibleSpans.Count == 0)
                            break;
                    }

                    // If the segment begins inside a gap, or is hidden entirely, a tool still down
                    // from the previous segment is lifted first.
                    if (visibleSpans.Count == 0 || visibleSpans[0].Start > 1e-9)
                    {
                        if (toolDown)
                        {
                            w.AddLine($"G0 {w.Z(safeZ, NumberFormat)}");
                            toolDown = false;
                        }
                    }

                    foreach (var span in visibleSpans)
                    {
                        if (span.End - span.Start <= 1e-9)
                            continue;

                        var start = Lerp(pts[si - 1], pts[si], span.Start);
                        var end = Lerp(pts[si - 1], pts[si], span.End);
                        Transform(start.X, start.Y, isBottomLayer: false, mirrorX, settings,
                            out var sx, out var sy);
                        Transform(end.X, end.Y, isBottomLayer: false, mirrorX, settings,
                            out var ex, out var ey);

                        if (!toolDown)
                        {
                            // A rapid XY move is written only when the span start differs from the
                            // last known position. A span continuing straight from the previous
                            // segment just plunges.
                            if (Math.Abs(lastX - sx) > 1e-9 || Math.Abs(lastY - sy) > 1e-9)
                                w.AddLine($"G0 {w.X(sx, NumberFormat)} {w.Y(sy, NumberFormat)}");
                            // Every re-entry after a gap plunges to this pass's depth at FeedZ.
                            w.AddLine($"G1 {w.Z(cutZ, NumberFormat)} {w.F(settings.FeedZ, NumberFormat)}");
                            toolDown = true;
                        }

                        w.AddLine($"G1 {w.X(ex, NumberFormat)} {w.Y(ey, NumberFormat)} {w.F(settings.FeedXY, NumberFormat)}");
                        lastX = ex;
                        lastY = ey;
                        // A span ending before the segment end runs into a gap, so the tool lifts
                        // there. A span reaching the end keeps the tool down into the next
                        // segment.
                        if (span.End < 1.0 - 1e-9)
                        {
                            w.AddLine($"G0 {w.Z(safeZ, NumberFormat)}");
                            toolDown = false;
                        }
                    }

                    cumulative += segLen;
                }

                // Closes out the loop with a lift if the last segment ended with the tool down.
                if (toolDown)
                    w.AddLine($"G0 {w.Z(safeZ, NumberFormat)}");
            }
        }

        /// <summary>
        /// Each visible span becomes its own plunge, optimized cut and lift. Nothing is written if
        /// gaps hide the whole loop.
        /// </summary>
        private void EmitOptimizedEdgeCutLoop(
            IReadOnlyList<(double X, double Y)> points,
            IReadOnlyList<EdgeGap> gaps,
            double cutZ,
            GCodeSettings settings,
            bool mirrorX,
            GCodeWriter writer)
        {
            var visibleSpans = BuildVisibleEdgeCutSpans(points, gaps);
            if (visibleSpans.Count == 0)
                return;

            // The loop start is the first rapid target even when it lies inside a gap; the span
            // loop then moves on from there.
            Transform(points[0].X, points[0].Y, false, mirrorX, settings, out var currentX, out var currentY);
            EmitRapidXy(writer, settings, currentX, currentY);

            foreach (var span in visibleSpans)
            {
                Transform(
                    span[0].X,
                    span[0].Y,
                    isBottomLayer: false,
                    mirrorX,
                    settings,
                    out var startX,
                    out var startY);
                if (Math.Abs(currentX - startX) > 1e-9 || Math.Abs(currentY - startY) > 1e-9)
                    writer.AddLine($"G0 {writer.X(startX, NumberFormat)} {writer.Y(startY, NumberFormat)}");

                writer.AddLine($"G1 {writer.Z(cutZ, NumberFormat)} {writer.F(settings.FeedZ, NumberFormat)}");

                // A span that runs all the way around a loop without gaps comes back to its start
                // and is optimized as closed.
                var isClosed = span.Count > 2 && Distance(span[0], span[^1]) <= 1e-9;
                var optimizedPath = CreateOptimizedMotionPath(span, isClosed, settings, false, mirrorX);
                var feedWritten = false;
                EmitMotionPath(writer, optimizedPath, settings.FeedXY, ref feedWritten);
                writer.AddLine($"G0 {writer.Z(settings.SafeZ, NumberFormat)}");
                // The position is tracked from the last optimized motion, so the next span can
                // skip a rapid move when it starts there. If there are no motions, the span start
                // is used.
                var endMotion = optimizedPath.Motions.LastOrDefault();
                currentX = endMotion?.End.X ?? startX;
                currentY = endMotion?.End.Y ?? startY;
            }
        }

        /// <summary>
        /// Applies the same per-segment gap subtraction as EmitEdgeCutPass, but collects points
        /// into polylines. Visible parts of neighbouring segments are chained while they touch
        /// within 1e-9, and a gap closes the current polyline.
        /// </summary>
        private static List<List<(double X, double Y)>> BuildVisibleEdgeCutSpans(
            IReadOnlyList<(double X, double Y)> points,
            IReadOnlyList<EdgeGap> gaps)
        {
            var spans = new List<List<(double X, double Y)>>();
            List<(double X, double Y)>? current = null;
            double cumulative = 0.0;

            for (var pointIndex = 1; pointIndex < points.Count; pointIndex++)
            {
                var start = points[pointIndex - 1];
                var end = points[pointIndex];
                var length = Distance(start, end);
                if (length <= 1e-9)
                    continue;

                var segmentStart = cumulative;
                var segmentEnd = cumulative + length;
                var visible = new List<(double Start, double End)> { (0.0, 1.0) };

                foreach (var gap in gaps)
                {
                    var gapStart = gap.CenterDistance - gap.Width / 2.0;
                    var gapEnd = gap.CenterDistance + gap.Width / 2.0;
                    if (gapEnd <= segmentStart || gapStart >= segmentEnd)
                        continue;

                    // The segment length equals segmentEnd minus segmentStart, so these fractions
                    // match the ones EmitEdgeCutPass computes.
                    var hiddenStart = Math.Clamp((gapStart - segmentStart) / length, 0.0, 1.0);
                    var hiddenEnd = Math.Clamp((gapEnd - segmentStart) / length, 0.0, 1.0);
                    var next = new List<(double Start, double End)>();
                    foreach (var span in visible)
                    {
                        if (hiddenEnd <= span.Start || hiddenStart >= span.End)
                        {
                            next.Add(span);
                            continue;
                        }

                        if (span.Start < hiddenStart)
                            next.Add((span.Start, hiddenStart));
                        if (hiddenEnd < span.End)
                            next.Add((hiddenEnd, span.End));
                    }

                    visible = next;
                    if (visible.Count == 0)
                        break;
                }

                // A segment that starts hidden cannot continue the previous polyline.
                if (visible.Count == 0 || visible[0].Start > 1e-9)
                    current = null;

                foreach (var span in visible)
                {
                    if (span.End - span.Start <= 1e-9)
                        continue;
                    var first = Lerp(start, end, span.Start);
                    var last = Lerp(start, end, span.End);
                    // A new polyline begins when none is open or when this span does not start
                    // where the open one ends.
                    if (current == null || Distance(current[^1], first) > 1e-9)
                    {
                        current = new List<(double X, double Y)> { first };
                        spans.Add(current);
                    }

                    // Repeated end points are not added, so joined polylines carry no duplicate
                    // vertices.
                    if (Distance(current[^1], last) > 1e-9)
                        current.Add(last);
                    if (span.End < 1.0 - 1e-9)
                        current = null;
                }

                cumulative += length;
            }

            // Polylines with fewer than two points describe no move and are dropped.
            return spans.Where(span => span.Count >= 2).ToList();
        }

        /// <summary>
        /// Plain Euclidean distance in the plane.
        /// </summary>
        private static double Distance((double X, double Y) a, (double X, double Y) b)
        {
            var dx = b.X - a.X;
            var dy = b.Y - a.Y;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        /// <summary>
        /// Linear interpolation: t 0 gives a, t 1 gives b, and t 0.25 between (0, 0) and (4, 8)
        /// gives (1, 2).
        /// </summary>
        private static (double X, double Y) Lerp((double X, double Y) a, (double X, double Y) b, double t)
            => (a.X + (b.X - a.X) * t, a.Y + (b.Y - a.Y) * t);

        private void EmitAlignmentPinsHelix(
            AlignmentPinsData pins,
            Tool tool,
            GCodeSettings settings,
            bool mirrorX,
            GCodeWriter w)
        {
            double toolDia = tool.MillDiameter;
            double pinDia = pins.PinDiameter;
            // The tool centre circles at this radius, so a 3 mm pin and a 2 mm tool give an offset
            // of 0.5. A tool at least as wide as the pin writes nothing.
            double offset = (pinDia - toolDia) / 2.0;
            if (offset <= 0)
                return;

            double z = -settings.DrillDepth;
            // For example, DrillDepth 2 with a step of 0.8 descends 0 to -0.8 to -1.6 to -2.0,
            // which is three turns, the last one shallower.
            double maxDepthPerPass = settings.MaxDepthPerPass > 0.0 ? settings.MaxDepthPerPass : -z;

            foreach (var pinPos in pins.PinsWorld)
            {
                Transform(pinPos.X, pinPos.Y, isBottomLayer: false, mirrorX, settings, out var px, out var py);

                // The helix starts on the right of the pin centre, at px plus the offset.
                double targetX = px + offset;
                double targetY = py;
                EmitRapidXy(w, settings, targetX, targetY);
                // The approach height is clamped to the range 0 to SafeZ. The rapid descent stops
                // there, and the last stretch to Z 0 is fed at FeedZ.
                double approachHeight = Math.Min(
                    Math.Max(settings.HelixApproachHeight, 0.0),
                    Math.Max(settings.SafeZ, 0.0));
                if (approachHeight > 0.0)
                    w.AddLine($"G0 {w.Z(approachHeight, NumberFormat)}");
                w.AddLine($"G1 {w.Z(0, NumberFormat)} {w.F(settings.FeedZ, NumberFormat)}");

                double currentZ = 0;
                while (currentZ > z)
                {
                    // A MaxDepthPerPass of zero or less was replaced above by the full depth, so
                    // Z always goes down and the helix is then a single turn.
                    double nextZ = Math.Max(currentZ - maxDepthPerPass, z);

                    double leftX = px - offset;
                    double rightX = px + offset;
                    // The half-way depth is reached at the left side of the turn; from 0 to -0.8
                    // that is -0.4.
                    double midZ = currentZ + (nextZ - currentZ) / 2.0;

                    w.AddLine($"G2 {w.X(leftX, NumberFormat)} {w.Y(py, NumberFormat)} {w.Z(midZ, NumberFormat)} {w.I(-offset, NumberFormat)} {w.J(0, NumberFormat)} {w.F(settings.FeedZ, NumberFormat)}");
                    w.AddLine($"G2 {w.X(rightX, NumberFormat)} {w.Y(py, NumberFormat)} {w.Z(nextZ, NumberFormat)} {w.I(offset, NumberFormat)} {w.J(0, NumberFormat)} {w.F(settings.FeedZ, NumberFormat)}");

                    currentZ = nextZ;
                }

                // Each pin ends with a lift to safe Z before the rapid move to the next pin.
                w.AddLine($"G0 {w.Z(settings.SafeZ, NumberFormat)}");
            }
        }

        /// <summary>
        /// Each pocket's first contour is its outer boundary. Every pass plunges to the same depth
        /// at the outer start and walks all contours at that depth, linked by feed moves, before
        /// lifting. The pass count is at least one, and a positive toolpath depth overrides the
        /// settings depth.
        /// </summary>
        private void EmitSolderMaskRemoval(
            SolderMaskToolpath toolpath,
            GCodeSettings settings,
            bool isBottomLayer,
            bool mirrorX,
            GCodeWriter w)
        {
            if (toolpath == null) return;
            if (toolpath.Pockets == null || toolpath.Pockets.Count == 0) return;

            int passes = Math.Max(1, toolpath.RemovalPasses);
            double depth = toolpath.CutDepth > 0 ? toolpath.CutDepth : settings.CutDepth;

            foreach (var p in toolpath.Pockets)
            {
                if (p == null) continue;
                if (p.Contours == null || p.Contours.Count == 0) continue;

                // A pocket whose outer contour is null or too short is skipped entirely, including
                // its inner contours.
                var outer = p.Contours[0];
                if (outer == null || outer.Count < 2) continue;

                for (int pass = 0; pass < passes; pass++)
                {
                    var (sx, sy) = outer[0];
                    Transform(sx, sy, isBottomLayer, mirrorX, settings, out var x0a, out var y0a);
                    EmitRapidXy(w, settings, x0a, y0a);
                    w.AddLine($"G1 {w.Z(-depth, NumberFormat)} {w.F(settings.FeedZ, NumberFormat)}");

                    // Shared across all contours of a pass, so F is written once per pass in
                    // either branch.
                    bool feedWritten = false;
                    foreach (var contour in p.Contours)
                    {
                        if (contour == null || contour.Count < 2) continue;
                        var (contourStartX, contourStartY) = contour[0];
                        Transform(contourStartX, contourStartY, isBottomLayer, mirrorX, settings,
                            out var contourStartTx, out var contourStartTy);
                        // The outer contour already starts under the tool after the plunge; every
                        // other contour is reached by a feed move at depth, not by a lift.
                        if (!ReferenceEquals(contour, outer))
                        {
                            w.AddLine($"G1 {w.X(contourStartTx, NumberFormat)} {w.Y(contourStartTy, NumberFormat)}");
                        }

                        if (settings.OptimizePathMotions)
                        {
                            var optimizedPath = CreateOptimizedMotionPath(
                                contour,
                                isClosed: true,
                                settings,
                                isBottomLayer,
                                mirrorX);
                            // In the optimized branch every contour is treated as closed, and the
                            // explicit closing move below is skipped by the continue.
                            EmitMotionPath(w, optimizedPath, settings.FeedXY, ref feedWritten);
                            continue;
                        }

                        for (int i = 1; i < contour.Count; i++)
                        {
                            var (x, y) = contour[i];
                            Transform(x, y, isBottomLayer, mirrorX, settings, out var tx, out var ty);
                            if (!feedWritten)
                            {
                                w.AddLine($"G1 {w.X(tx, NumberFormat)} {w.Y(ty, NumberFormat)} {w.F(settings.FeedXY, NumberFormat)}");
                                feedWritten = true;
                            }
                            else
                            {
                                w.AddLine($"G1 {w.X(tx, NumberFormat)} {w.Y(ty, NumberFormat)}");
                            }
                        }

                        // Returns to the contour start even if the last point already equals it,
                        // so the next contour is linked from that point.
                        w.AddLine($"G1 {w.X(contourStartTx, NumberFormat)} {w.Y(contourStartTy, NumberFormat)}");
                    }

                    w.AddLine($"G0 {w.Z(settings.SafeZ, NumberFormat)}");
                }
            }
        }

        private void EmitLaserAblation(
            LaserAblationToolpath toolpath,
            GCodeSettings settings,
            bool isBottomLayer,
            bool mirrorX,
            GCodeWriter writer,
            Action<double> emitLaserStart,
            Action emitLaserStop)
        {
            // Only the concentric pattern yields closed strokes; contours of all pockets are
            // flattened into one stroke sequence.
            var closedStrokes = toolpath.Pattern == LaserAblationPattern.Concentric;
            var strokes = toolpath.Pockets
                .SelectMany(pocket => pocket.Contours)
                .Select(contour => new LaserStrokeGeometry(contour, closedStrokes));

            EmitLaserStrokes(
                strokes,
                toolpath.Passes,
                toolpath.PowerValue,
                settings,
                isBottomLayer,
                mirrorX,
                writer,
                emitLaserStart,
                emitLaserStop,
                constrainPathBlending: false);
        }

        /// <summary>
        /// Strokes with fewer than two points are dropped first. If none remain, the method returns
        /// before validating, so empty input writes nothing and never throws. Each pass visits
        /// every stroke in order: laser off, rapid to start, laser on, cut, laser off.
        /// </summary>
        private void EmitLaserStrokes(
            IEnumerable<LaserStrokeGeometry> strokes,
            int passes,
            double powerValue,
            GCodeSettings settings,
            bool isBottomLayer,
            bool mirrorX,
            GCodeWriter writer,
            Action<double> emitLaserStart,
            Action emitLaserStop,
            bool constrainPathBlending)
        {
            var executableStrokes = strokes
                .Where(stroke => stroke.Points.Count >= 2)
                .ToList();
            if (executableStrokes.Count == 0)
                return;
            if (passes < 1)
                throw new ArgumentOutOfRangeException(
                    nameof(passes),
                    "Laser passes must be at least one.");
            if (!double.IsFinite(powerValue) || powerValue < 0)
                throw new ArgumentOutOfRangeException(
                    nameof(powerValue),
                    "Laser power must be finite and non-negative.");
            if (!double.IsFinite(settings.FeedXY) || settings.FeedXY <= 0)
                throw new ArgumentOutOfRangeException(
                    nameof(settings),
                    "Laser feed rate must be greater than zero.");

            // The state starts unknown, so the first EnsureLaserOff always emits a stop command.
            var laserStateKnown = false;
            var laserIsOn = false;

            // Emits a stop only when the laser is on or its state is unknown, which avoids
            // repeated stop commands between strokes.
            void EnsureLaserOff()
            {
                if (laserStateKnown && !laserIsOn)
                    return;

                emitLaserStop();
                laserStateKnown = true;
                laserIsOn = false;
            }

            void EnsureLaserOn()
            {
                if (laserStateKnown && laserIsOn)
                    return;

                emitLaserStart(powerValue);
                laserStateKnown = true;
                laserIsOn = true;
            }

            EnsureLaserOff();
            // LaserZ is optional; a null or non-finite value leaves Z where it is.
            if (settings.LaserZ is { } laserZ && double.IsFinite(laserZ))
                writer.AddLine($"G0 {writer.Z(laserZ, NumberFormat)}");

            // When blending is constrained, a G64 P0.0100 line goes before the strokes, and a bare
            // G64 is written after them.
            if (constrainPathBlending)
                writer.AddLine("G64 P0.0100");

            for (var pass = 0; pass < passes; pass++)
            {
                foreach (var stroke in executableStrokes)
                {
                    var path = stroke.Points;
                    var (sx, sy) = path[0];
                    Transform(sx, sy, isBottomLayer, mirrorX, settings, out var startX, out var startY);
                    EnsureLaserOff();
                    // Because every stroke ends with the laser off, the EnsureLaserOff just above
                    // writes nothing after the first stroke.
                    writer.AddLine($"G0 {writer.X(startX, NumberFormat)} {writer.Y(startY, NumberFormat)}");
                    EnsureLaserOn();
                    var feedWritten = false;
                    if (settings.OptimizePathMotions)
                    {
                        var optimizedPath = CreateOptimizedMotionPath(
                            path,
                            stroke.Closed,
                            settings,
                            isBottomLayer,
                            mirrorX);
                        EmitMotionPath(writer, optimizedPath, settings.FeedXY, ref feedWritten);
                    }
                    else
                    {
                        for (var index = 1; index < path.Count; index++)
                        {
                            var (x, y) = path[index];
                            Transform(x, y, isBottomLayer, mirrorX, settings, out var tx, out var ty);
                            var feed = feedWritten ? string.Empty : $" {writer.F(settings.FeedXY, NumberFormat)}";
                            writer.AddLine($"G1 {writer.X(tx, NumberFormat)} {writer.Y(ty, NumberFormat)}{feed}");
                            feedWritten = true;
                        }

                        // The closing move is added only when the last source point differs
                        // exactly from the first. It targets the already transformed start point.
                        var last = path[^1];
                        if (stroke.Closed && last != (sx, sy))
                        {
                            var feed = feedWritten ? string.Empty : $" {writer.F(settings.FeedXY, NumberFormat)}";
                            writer.AddLine($"G1 {writer.X(startX, NumberFormat)} {writer.Y(startY, NumberFormat)}{feed}");
                        }
                    }

                    EnsureLaserOff();
                }
            }

            // Makes sure the laser is left off after the final pass, before blending is reset.
            EnsureLaserOff();
            if (constrainPathBlending)
                writer.AddLine("G64");
        }

        /// <summary>
        /// Consumes a pending first-move order on the first rapid move. SafeZThenXy lifts to safe Z
        /// before the XY move, and XyThenSafeZ lifts after it. Without a pending order, only the XY
        /// move is written.
        /// </summary>
        private void EmitRapidXy(GCodeWriter writer, GCodeSettings settings, double x, double y)
        {
            if (_pendingFirstMoveOrder.HasValue)
            {
                var pending = _pendingFirstMoveOrder.Value;
                // Clearing the order before writing limits it to exactly one rapid move.
                _pendingFirstMoveOrder = null;

                if (pending == FirstMoveAfterToolChangeOrder.SafeZThenXy)
                    writer.AddLine($"G0 {writer.Z(settings.SafeZ, NumberFormat)}");

                writer.AddLine($"G0 {writer.X(x, NumberFormat)} {writer.Y(y, NumberFormat)}");

                if (pending == FirstMoveAfterToolChangeOrder.XyThenSafeZ)
                    writer.AddLine($"G0 {writer.Z(settings.SafeZ, NumberFormat)}");
            }
            else
            {
                writer.AddLine($"G0 {writer.X(x, NumberFormat)} {writer.Y(y, NumberFormat)}");
            }
        }

        // ---- Helpers ------------------------------------------------------

        private readonly CamCoordinateTransform _transform = new();

        /// <summary>
        /// Each pin becomes a hole at its world position sized to the pin tool's mill diameter. All
        /// holes go into a single region of that diameter.
        /// </summary>
        private IReadOnlyList<DrillRegion> ConvertPinsToDrillRegions(AlignmentPinsData pins)
        {
            var toolDia = pins.Tool.MillDiameter;
            var holes = new List<DrillHole>(pins.PinsWorld.Count);

            foreach (var pinPos in pins.PinsWorld)
            {
                holes.Add(new DrillHole(pinPos.X, pinPos.Y, toolDia, String.Empty));
            }

            var region = new DrillRegion(toolDia, holes);
            return new List<DrillRegion> { region };
        }

        /// <summary>
        /// Every coordinate written by this class passes through this one transform.
        /// </summary>
        private void Transform(double x, double y, bool isBottomLayer, bool mirrorX, GCodeSettings settings, out double xout, out double yout)
            => _transform.TransformPoint(x, y, isBottomLayer, mirrorX, settings, out xout, out yout);

        /// <summary>
        /// Pairs a stroke's points with whether it should be closed, so ablation and silkscreen
        /// strokes share one emitter.
        /// </summary>
        private readonly record struct LaserStrokeGeometry(
            IReadOnlyList<(double X, double Y)> Points,
            bool Closed);
    }
}
