/*
 * Turns CAM toolpaths into G-code text: contour paths, drill holes, edge-cut loops with uncut
 * gaps, helix-milled or drilled alignment pins, and solder mask pockets. Each public Build method
 * makes a fresh GCodeWriter scaled for the output units, runs one private Emit routine, and
 * appends that writer's text to result.GCodeText, so successive calls build up one program in call
 * order. The Emit routines pass every point through Transform, which delegates to
 * CamCoordinateTransform, and start each feature through EmitRapidXy. EmitRapidXy consumes the
 * one-shot move order set by RequestFirstMoveAfterNextRapidXy, and that order survives across
 * Build calls on the same instance until a rapid XY move uses it. Each feature ends with a G0
 * retract to SafeZ.
 */
using FendaTor.Cam.Tools;
using FendaTor.Cam.Toolpaths;
using FendaTor.Regions;
using FendaTor.Regions.Contours;

namespace FendaTor.Cam.Gcode;

/// <summary>
/// GCodeBuilder - builds G-Code from toolpaths
/// </summary>
public class GCodeBuilder
{
    /// <summary>
    /// Converts CAM-world coordinates to machine-visible coordinates.
    /// </summary>
    private readonly CamCoordinateTransform _transform = new();

    /// <summary>
    /// Numeric format used for coordinates and feed rates.
    /// </summary>
    public string NumberFormat { get; set; } = "F4";

    /// <summary>
    /// One-shot state: move order applied at the next rapid XY move.
    /// </summary>
    private FirstMoveAfterToolChangeOrder? _pendingFirstMoveOrder;

    /// <summary>
    /// True when a safe-Z-after-XY move is pending. Cleared on the next rapid XY move.
    /// </summary>
    public bool SafeZAfterNextRapidXyPending => _pendingFirstMoveOrder == FirstMoveAfterToolChangeOrder.XyThenSafeZ;

    /// <summary>
    /// True when a first-move-after-tool-change order is pending.
    /// </summary>
    public bool FirstMoveAfterNextRapidXyPending => _pendingFirstMoveOrder.HasValue;

    /// <summary>
    /// Arms one-shot safe-Z insertion after the next rapid XY move.
    /// </summary>
    public void RequestSafeZAfterNextRapidXy()
    {
        // Arms the XyThenSafeZ order, so SafeZAfterNextRapidXyPending reads true until EmitRapidXy
        // consumes it.
        RequestFirstMoveAfterNextRapidXy(FirstMoveAfterToolChangeOrder.XyThenSafeZ);
    }

    /// <summary>
    /// Arms one-shot insertion with specified order at the next rapid XY move.
    /// </summary>
    /// <param name="order">Desired move order after a tool change.</param>
    public void RequestFirstMoveAfterNextRapidXy(FirstMoveAfterToolChangeOrder order)
    {
        // Rejects values outside the enum, such as a cast integer, so EmitRapidXy only ever sees
        // declared orders.
        if (!Enum.IsDefined(order))
        {
            throw new ArgumentOutOfRangeException(nameof(order));
        }

        // Replaces any order still pending, so only the latest request reaches the next rapid XY
        // move.
        _pendingFirstMoveOrder = order;
    }
    
    /// <summary>
    /// Appends the contouring G-code for one toolpath to result, using a writer whose unit scale
    /// comes from settings.UnitsMm.
    /// </summary>
    public void Build(
        global::FendaTor.Cam.Toolpaths.Toolpath toolpath,
        Tool tool,
        GCodeSettings settings,
        bool isBottomLayer,
        bool mirrorX,
        GCodeBuildResult result)
    {
        var writer = new GCodeWriter();
        writer.SetUnits(settings.UnitsMm);

        EmitToolpath(toolpath, settings, isBottomLayer, mirrorX, writer);

        // Assigns on the first call and appends on later ones, so result.GCodeText grows in the
        // order the Build methods are called.
        if (string.IsNullOrEmpty(result.GCodeText))
        {
            result.GCodeText = writer.GetText();
        }
        else
        {
            result.GCodeText += writer.GetText();
        }
    }

    /// <summary>
    /// Same write-then-append pattern as Build, applied to every hole in every drill region.
    /// </summary>
    public void BuildDrilling(
    IReadOnlyList<DrillRegion> drillRegions,
    Tool? tool,
    GCodeSettings settings,
    bool isBottomLayer,
    bool mirrorX,
    GCodeBuildResult result)
    {
        var writer = new GCodeWriter();
        writer.SetUnits(settings.UnitsMm);

        EmitDrilling(drillRegions, settings, isBottomLayer, mirrorX, writer);

        if (string.IsNullOrEmpty(result.GCodeText))
        {
            result.GCodeText = writer.GetText();
        }
        else
        {
            result.GCodeText += writer.GetText();
        }
    }

    /// <summary>
    /// Edge cuts take no bottom-layer flag; EmitEdgeCutPass always transforms with isBottomLayer
    /// false.
    /// </summary>
    public void BuildEdgeCut(
    EdgeCutToolpath edgeCut,
    Tool tool,
    GCodeSettings settings,
    bool mirrorX,
    GCodeBuildResult result)
    {
        var writer = new GCodeWriter();
        writer.SetUnits(settings.UnitsMm);

        EmitEdgeCut(edgeCut, tool, settings, mirrorX, writer);

        if (string.IsNullOrEmpty(result.GCodeText))
        {
            result.GCodeText = writer.GetText();
        }
        else
        {
            result.GCodeText += writer.GetText();
        }
    }

    /// <summary>
    /// Wraps all pins into one drill region sized by the pin tool's mill diameter and drills them
    /// as top-side holes through BuildDrilling.
    /// </summary>
    public void BuildAlignmentPinsAsDrills(
    AlignmentPinsData pins,
    GCodeSettings settings,
    bool mirrorX,
    GCodeBuildResult result)
    {
        var drillRegions = ConvertPinsToDrillRegions(pins);
        
        BuildDrilling(
            drillRegions,
            pins.Tool,
            settings,
            isBottomLayer: false,
            mirrorX,
            result);
    }

    /// <summary>
    /// Mills each pin hole as a helix rather than plunging a drill; the hole radius comes from the
    /// pin and tool diameters.
    /// </summary>
    public void BuildAlignmentPinsHelix(
    AlignmentPinsData pins,
    Tool tool,
    GCodeSettings settings,
    bool mirrorX,
    GCodeBuildResult result)
    {
        var writer = new GCodeWriter();
        writer.SetUnits(settings.UnitsMm);

        EmitAlignmentPinsHelix(pins, tool, settings, mirrorX, writer);

        if (string.IsNullOrEmpty(result.GCodeText))
        {
            result.GCodeText = writer.GetText();
        }
        else
        {
            result.GCodeText += writer.GetText();
        }
    }

    /// <summary>
    /// Same write-then-append pattern, emitting each pocket of the solder mask toolpath.
    /// </summary>
    public void BuildSolderMaskRemoval(
        SolderMaskToolpath toolpath,
        Tool? tool,
        GCodeSettings settings,
        bool isBottomLayer,
        bool mirrorX,
        GCodeBuildResult result)
    {
        var writer = new GCodeWriter();
        writer.SetUnits(settings.UnitsMm);

        EmitSolderMaskRemoval(toolpath, settings, isBottomLayer, mirrorX, writer);

        if (string.IsNullOrEmpty(result.GCodeText))
        {
            result.GCodeText = writer.GetText();
        }
        else
        {
            result.GCodeText += writer.GetText();
        }
    }



    #region - Private Helpers -

    /// <summary>
    /// For each contour with at least two points, this rapids to the first point, plunges to
    /// -CutDepth at FeedZ, feeds through the remaining points at FeedXY, and retracts to SafeZ. A
    /// null toolpath, null contour list, null contour or null path emits nothing.
    /// </summary>
    private void EmitToolpath(
        global::FendaTor.Cam.Toolpaths.Toolpath toolpath,
        GCodeSettings settings,
        bool isBottomLayer,
        bool mirrorX,
        GCodeWriter w)
    {
        if (toolpath == null)
            return;

        var contours = toolpath.Contours;

        if (contours == null)
        {
            return;
        }

        foreach (var contour in contours)
        {
            if (contour == null)
            {
                continue;
            }

            if (contour.Path == null)
            {
                continue;
            }

            if (contour.Path.Count < 2)
            {
                continue;
            }

            var start = contour.Path[0];

            Transform(start.X, start.Y, isBottomLayer, mirrorX, settings, out var sx, out var sy);

            // An exception ends only the current contour and the loop goes on with the next one;
            // lines already added for that contour stay in the writer.
            try
            {
                // Start point from path[0]
                var p0 = contour.Path[0];
                Transform(p0.X, p0.Y, isBottomLayer, mirrorX, settings, out var px, out var py);

                EmitRapidXy(w, settings, px, py);
                // CutDepth is a positive depth and is negated into a Z below the surface, e.g.
                // CutDepth 0.1 with format F4 gives Z-0.1000.
                w.AddLine($"G1 {w.Z(-settings.CutDepth, NumberFormat)} {w.F(settings.FeedZ, NumberFormat)}");

                // Loop through remaining points
                for (int i = 1; i < contour.Path.Count; i++)
                {
                    var p = contour.Path[i];
                    Transform(p.X, p.Y, isBottomLayer, mirrorX, settings, out var x, out var y);

                    // The feed word goes only on the first XY move because G1 feed is modal and
                    // carries over to the following moves.
                    if (i == 1)
                    {
                        // First contour move includes feed rate
                        w.AddLine($"G1 {w.X(x, NumberFormat)} {w.Y(y, NumberFormat)} {w.F(settings.FeedXY, NumberFormat)}");
                    }
                    else
                    {
                        w.AddLine($"G1 {w.X(x, NumberFormat)} {w.Y(y, NumberFormat)}");
                    }
                }

                // Retracts after each contour so the next rapid XY move travels above the work.
                w.AddLine($"G0 {w.Z(settings.SafeZ, NumberFormat)}");
            }
            catch (Exception)
            {
                // Skip contours that fail to export.
            }
        }
    }

    /// <summary>
    /// Drills every hole in every region with one plunge to -DrillDepth at FeedZ, followed by a
    /// retract to SafeZ.
    /// </summary>
    private void EmitDrilling(
    IReadOnlyList<DrillRegion> drillRegions,
    GCodeSettings settings,
    bool isBottomLayer,
    bool mirrorX,
    GCodeWriter w)
    {
        // A null or empty region list emits nothing.
        if (drillRegions == null || drillRegions.Count == 0)
            return;

        foreach (var region in drillRegions)
        {
            foreach (var hole in region.Holes)
            {
                Transform(hole.X, hole.Y, isBottomLayer, mirrorX, settings,
                          out var x, out var y);

                EmitRapidXy(w, settings, x, y);
                w.AddLine($"G1 {w.Z(-settings.DrillDepth, NumberFormat)} {w.F(settings.FeedZ, NumberFormat)}");
                w.AddLine($"G0 {w.Z(settings.SafeZ, NumberFormat)}");
            }
        }
    }

    /// <summary>
    /// Builds the list of Z levels and cuts every loop at each level in turn. For example, CutDepth
    /// 1.8 and MaxDepthPerPass 0.5 give Ceiling(3.6) = 4 passes at -0.5, -1.0, -1.5 and -1.8. A
    /// single pass at -CutDepth is used when multi-depth is off, when the increment is zero or
    /// negative, or when the increment is not below the final depth.
    /// </summary>
    private void EmitEdgeCut(
    EdgeCutToolpath edgeCut,
    Tool tool,
    GCodeSettings settings,
    bool mirrorX,
    GCodeWriter w)
    {
        var finalDepth = settings.CutDepth;
        var increment = settings.MaxDepthPerPass;
        List<double> zLevels;

        if (!settings.MultiDepthEnabled || increment <= 0 || increment >= finalDepth)
        {
            zLevels = [-finalDepth];
        }
        else
        {
            // Ceiling adds a final partial pass, and Math.Min clamps that last level to the exact
            // final depth.
            var passCount = (int)Math.Ceiling(finalDepth / increment);
            zLevels = new List<double>(passCount);
            for (var i = 1; i <= passCount; i++)
            {
                var depth = Math.Min(i * increment, finalDepth);
                zLevels.Add(-depth);
            }
        }

        // Passes are ordered by depth first, so all loops are cut at one level before any loop
        // goes deeper.
        foreach (var zLevel in zLevels)
        {
            EmitEdgeCutPass(edgeCut, zLevel, settings, mirrorX, w);
        }
    }

    /// <summary>
    /// Walks each loop segment by segment and keeps a running arc length. Gaps, defined by a centre
    /// distance and width along that length, are cut out of each segment as parameter intervals.
    /// The remaining pieces are milled at cutZ, with a lift to SafeZ before each later piece and a
    /// lift to SafeTravelZ when a segment ends inside a gap.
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
            var path = loop.Path;
            // Loops without a path or with fewer than two points are skipped.
            if (path == null || path.Count < 2) continue;

            // A null gap list is treated as having no gaps.
            var gaps = edgeCut.Gaps ?? new List<EdgeGap>();
            var safeZ = settings.SafeZ;
            var travelZ = settings.SafeTravelZ;

            // Move to start
            Transform(path[0].X, path[0].Y, false, mirrorX, settings, out var gx, out var gy);
            // Rapids to the loop start and plunges, so the first segment begins at cut depth.
            EmitRapidXy(w, settings, gx, gy);
            w.AddLine($"G1 {w.Z(cutZ, NumberFormat)} {w.F(settings.FeedZ, NumberFormat)}");

            // distAlong restarts at zero for each loop, so gap distances are measured from that
            // loop's first point. endedInGap carries the tool state from one segment into the
            // next.
            var distAlong = 0.0;
            var endedInGap = false;

            for (int segIdx = 1; segIdx < path.Count; segIdx++)
            {
                var p0 = path[segIdx - 1];
                var p1 = path[segIdx];
                var segLen = Distance(p0, p1);

                // Near-zero-length segments are skipped, which also keeps the division by segEnd -
                // segStart below nonzero.
                if (segLen <= 1e-9) continue;

                var segStart = distAlong;
                var segEnd = distAlong + segLen;

                // Split segment by gaps
                // Find overlapping gaps
                var activeGaps = new List<(double start, double end)> { (0.0, 1.0) };

                // activeGaps holds the parts of the segment still to be cut, as fractions from 0
                // to 1, and starts as the whole segment. For example, a segment spanning distances
                // 10 to 20 with a gap at centre 15 and width 2 gives gStart 14 and gEnd 16, so t
                // runs from 0.4 to 0.6 and the pieces (0, 0.4) and (0.6, 1) are left.
                foreach (var gap in gaps)
                {
                    var gStart = gap.CenterDistance - gap.Width / 2.0;
                    var gEnd = gap.CenterDistance + gap.Width / 2.0;

                    // Gaps that only touch the segment at an end point count as not overlapping.
                    if (gEnd <= segStart || gStart >= segEnd) continue;

                    var tStart = (gStart - segStart) / (segEnd - segStart);
                    var tEnd = (gEnd - segStart) / (segEnd - segStart);
                    // Clamping handles gaps that reach past either end of the segment.
                    tStart = Math.Clamp(tStart, 0.0, 1.0);
                    tEnd = Math.Clamp(tEnd, 0.0, 1.0);

                    // Split active gaps
                    var nextActive = new List<(double start, double end)>();
                    foreach (var ag in activeGaps)
                    {
                        // Pieces outside the gap are kept whole.
                        if (tEnd <= ag.start || tStart >= ag.end)
                        {
                            nextActive.Add(ag);
                            continue;
                        }

                        // Keeps the parts before and after the gap and drops a piece that lies
                        // wholly inside it. Pieces stay in ascending order, which the
                        // activeGaps[^1] check further down depends on.
                        if (ag.start < tStart)
                            nextActive.Add((ag.start, tStart));
                        if (tEnd < ag.end)
                            nextActive.Add((tEnd, ag.end));
                    }
                    activeGaps = nextActive;
                    // Once the whole segment is gapped, further gaps cannot change it.
                    if (activeGaps.Count == 0) break;
                }

                // True when the tool is still at cut depth from the previous segment. It is set
                // false after the first piece, so every later piece in the segment goes through
                // the lift-and-replunge branch.
                bool currentlyAtZ = !endedInGap;

                foreach (var sub in activeGaps)
                {
                    // Skips slivers left when gap edges nearly coincide.
                    if (sub.end - sub.start <= 1e-9) continue;

                    var sp0 = Lerp(p0, p1, sub.start);
                    var sp1 = Lerp(p0, p1, sub.end);

                    Transform(sp0.X, sp0.Y, false, mirrorX, settings, out var x0, out var y0);
                    Transform(sp1.X, sp1.Y, false, mirrorX, settings, out var x1, out var y1);

                    // The tool is up, either after a gap at the end of the previous segment or
                    // after an earlier piece here, so it goes to SafeZ, rapids to the piece start
                    // and plunges again.
                    if (!currentlyAtZ)
                    {
                        w.AddLine($"G0 {w.Z(safeZ, NumberFormat)}");
                        w.AddLine($"G0 {w.X(x0, NumberFormat)} {w.Y(y0, NumberFormat)}");
                        w.AddLine($"G1 {w.Z(cutZ, NumberFormat)} {w.F(settings.FeedZ, NumberFormat)}");
                    }
                    else if (sub.start > 1e-9)
                    {
                        // The tool is at depth, but this first piece starts after a gap at the
                        // segment start, so it lifts over that gap before cutting.
                        w.AddLine($"G0 {w.Z(safeZ, NumberFormat)}");
                        w.AddLine($"G0 {w.X(x0, NumberFormat)} {w.Y(y0, NumberFormat)}");
                        w.AddLine($"G1 {w.Z(cutZ, NumberFormat)} {w.F(settings.FeedZ, NumberFormat)}");
                    }

                    // The feed is restated on each piece because the plunge before it switched the
                    // modal feed to FeedZ.
                    w.AddLine($"G1 {w.X(x1, NumberFormat)} {w.Y(y1, NumberFormat)} {w.F(settings.FeedXY, NumberFormat)}");
                    currentlyAtZ = false;
                }

                // When the segment does not end in a cut piece, the tool lifts to SafeTravelZ and
                // moves to the segment end. The next cut piece then plunges at its own start.
                endedInGap = activeGaps.Count == 0 || activeGaps[^1].end < 0.999999999;
                if (endedInGap)
                {
                    Transform(p1.X, p1.Y, false, mirrorX, settings, out var ex, out var ey);
                    w.AddLine($"G0 {w.Z(travelZ, NumberFormat)}");
                    w.AddLine($"G0 {w.X(ex, NumberFormat)} {w.Y(ey, NumberFormat)}");
                }

                // Advances the running length so the next segment's gap intervals line up with the
                // loop distances.
                distAlong += segLen;
            }

            // Retracts after each loop in this pass.
            w.AddLine($"G0 {w.Z(settings.SafeZ, NumberFormat)}");
        }
    }

    /// <summary>
    /// Helix-mills each pin hole with a circle of radius (PinDiameter - MillDiameter) / 2. For
    /// example, a 3.0 pin with a 1.0 mill gives radius 1.0. A radius of zero or less emits nothing
    /// for any pin.
    /// </summary>
    private void EmitAlignmentPinsHelix(
    AlignmentPinsData pins,
    Tool tool,
    GCodeSettings settings,
    bool mirrorX,
    GCodeWriter w)
    {
        var millDiameter = tool.MillDiameter;
        var radius = (pins.PinDiameter - millDiameter) / 2.0;
        if (radius <= 0)
            return;

        // DrillDepth is negated into a target Z. An increment of zero or less becomes the full
        // depth, giving one helical turn.
        var finalDepth = -settings.DrillDepth;
        var increment = settings.MaxDepthPerPass;
        if (increment <= 0)
            increment = -finalDepth;

        foreach (var point in pins.PinsWorld)
        {
            Transform(point.X, point.Y, false, mirrorX, settings,
                      out var cx, out var cy);

            // Each helix starts at the circle's rightmost point, offset +radius in X from the pin
            // centre.
            EmitRapidXy(w, settings, cx + radius, cy);

            // Each G2 is a full circle, because I = -radius, J = 0 puts the centre at the pin and
            // the end XY equals the start, while Z drops by one increment. For example, DrillDepth
            // 2.0 with increment 0.8 gives Z -0.8, -1.6 and -2.0. No arcs are emitted when the
            // target Z is zero or above.
            for (
                var currentDepth = 0.0;
                currentDepth > finalDepth;
                currentDepth = Math.Max(currentDepth - increment, finalDepth))
            {
                var targetDepth = Math.Max(currentDepth - increment, finalDepth);

                w.AddLine(
                    $"G2 {w.X(cx + radius, NumberFormat)} {w.Y(cy, NumberFormat)} {w.Z(targetDepth, NumberFormat)} " +
                    $"{w.I(-radius, NumberFormat)} {w.J(0, NumberFormat)} {w.F(settings.FeedZ, NumberFormat)}");
            }

            w.AddLine($"G0 {w.Z(settings.SafeZ, NumberFormat)}");
        }
    }

    /// <summary>
    /// Euclidean length of segment a-b, in the same units as the path points.
    /// </summary>
    private static double Distance((double X, double Y) a, (double X, double Y) b)
    {
        var dx = b.X - a.X;
        var dy = b.Y - a.Y;
        return Math.Sqrt(dx * dx + dy * dy);
    }

    /// <summary>
    /// Linear interpolation: t = 0 returns a and t = 1 returns b, with fractions from the gap
    /// splitting landing in between.
    /// </summary>
    private static (double X, double Y) Lerp((double X, double Y) a, (double X, double Y) b, double t)
    {
        return (
            a.X + (b.X - a.X) * t,
            a.Y + (b.Y - a.Y) * t
        );
    }

    /// <summary>
    /// Mills each pocket without lifting between its contours. It rapids to the start of the first
    /// contour, plunges once, traces every contour as a closed loop linked by G1 moves, and
    /// retracts only after the pocket is done. Null or empty pockets and contours with fewer than
    /// two points are skipped.
    /// </summary>
    private void EmitSolderMaskRemoval(
        SolderMaskToolpath toolpath,
        GCodeSettings settings,
        bool isBottomLayer,
        bool mirrorX,
        GCodeWriter w)
    {
        if (toolpath == null || toolpath.Pockets == null || toolpath.Pockets.Count == 0)
            return;

        foreach (var pocket in toolpath.Pockets)
        {
            if (pocket == null || pocket.Contours == null || pocket.Contours.Count == 0)
                continue;

            var opening = pocket.Contours[0];
            if (opening == null || opening.Count < 2)
                continue;

            var start = opening[0];
            Transform(start.X, start.Y, isBottomLayer, mirrorX, settings, out var openingStartX, out var openingStartY);

            EmitRapidXy(w, settings, openingStartX, openingStartY);
            w.AddLine($"G1 {w.Z(-settings.CutDepth, NumberFormat)} {w.F(settings.FeedZ, NumberFormat)}");

            var first = true;
            foreach (var contour in pocket.Contours)
            {
                if (contour == null || contour.Count < 2)
                    continue;

                var contourStart = contour[0];
                Transform(contourStart.X, contourStart.Y, isBottomLayer, mirrorX, settings, out var contourStartX, out var contourStartY);

                // Reference equality means only the opening object itself skips the linking move,
                // since the tool is already at its start. Any other contour gets a G1 feed to its
                // start point.
                if (!ReferenceEquals(contour, opening))
                {
                    w.AddLine($"G1 {w.X(contourStartX, NumberFormat)} {w.Y(contourStartY, NumberFormat)}");
                }

                for (var i = 1; i < contour.Count; i++)
                {
                    var point = contour[i];
                    Transform(point.X, point.Y, isBottomLayer, mirrorX, settings, out var x, out var y);

                    // The first flag spans the whole pocket, so the feed word appears only once
                    // per pocket.
                    if (first)
                    {
                        w.AddLine($"G1 {w.X(x, NumberFormat)} {w.Y(y, NumberFormat)} {w.F(settings.FeedXY, NumberFormat)}");
                        first = false;
                        continue;
                    }

                    w.AddLine($"G1 {w.X(x, NumberFormat)} {w.Y(y, NumberFormat)}");
                }

                // Returns to the contour's start point to close the loop.
                w.AddLine($"G1 {w.X(contourStartX, NumberFormat)} {w.Y(contourStartY, NumberFormat)}");
            }

            w.AddLine($"G0 {w.Z(settings.SafeZ, NumberFormat)}");
        }
    }
    /// <summary>
    /// Clears the pending order before writing, so only one rapid move gets the extra Z move.
    /// SafeZThenXy lifts before the XY move, XyThenSafeZ lifts after it, and any other order emits
    /// the XY move alone.
    /// </summary>
    private void EmitRapidXy(GCodeWriter writer, GCodeSettings settings, double x, double y)
    {
        if (_pendingFirstMoveOrder is FirstMoveAfterToolChangeOrder order)
        {
            _pendingFirstMoveOrder = null;

            if (order == FirstMoveAfterToolChangeOrder.SafeZThenXy)
            {
                writer.AddLine($"G0 {writer.Z(settings.SafeZ, NumberFormat)}");
            }

            writer.AddLine($"G0 {writer.X(x, NumberFormat)} {writer.Y(y, NumberFormat)}");

            if (order == FirstMoveAfterToolChangeOrder.XyThenSafeZ)
            {
                writer.AddLine($"G0 {writer.Z(settings.SafeZ, NumberFormat)}");
            }
            return;
        }

        writer.AddLine($"G0 {writer.X(x, NumberFormat)} {writer.Y(y, NumberFormat)}");
    }

    /// <summary>
    /// Converts alignment pin positions into drill regions.
    /// Each pin becomes a DrillHole with diameter = tool diameter.
    /// </summary>
    private IReadOnlyList<DrillRegion> ConvertPinsToDrillRegions(AlignmentPinsData pins)
    {
        // Every pin hole takes the pin tool's mill diameter and an empty name.
        var diameter = pins.Tool.MillDiameter;

        var holes = new List<DrillHole>(pins.PinsWorld.Count);
        foreach (var p in pins.PinsWorld)
        {
            holes.Add(new DrillHole(p.X, p.Y, diameter, ""));
        }

        var region = new DrillRegion(diameter, holes);
        // All pins go into a single region of that one diameter.
        return new List<DrillRegion> { region };
    }
    #endregion

    /// <summary>
    /// Instance method delegating to the coordinate transform.
    /// </summary>
    private void Transform(
        double x, double y, bool isBottomLayer, bool mirrorX, GCodeSettings settings,
        out double xout, out double yout)
    {
        // All emit routines route coordinates through this method, so they share one transform
        // instance.
        _transform.TransformPoint(x, y, isBottomLayer, mirrorX, settings, out xout, out yout);
    }
}

/// <summary>
/// GCodeBuildResult - holds the generated G-Code and messages
/// </summary>
public class GCodeBuildResult
{
    /// <summary>
    /// GCodeText stays null until the first Build call or AddLine; Messages gathers notes for the
    /// caller.
    /// </summary>
    public string? GCodeText;
    public List<string> Messages = new();

    /// <summary>
    /// Appends with "\n" on every platform, while GCodeWriter.AddLine ends lines with AppendLine.
    /// </summary>
    public void AddLine(string line)
    {
        if (GCodeText == null)
        {
            GCodeText = line + "\n";
            return;
        }

        GCodeText += line + "\n";
    }
}
