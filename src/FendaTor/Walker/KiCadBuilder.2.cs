/*
 * Turns a parsed KiCad board tree into a BoardViewModel. Build first builds silkscreen and reads
 * the board thickness. It then collects pads, vias, copper tracks and Edge.Cuts shapes from the
 * nested object lists, and refuses boards whose outline lives inside footprints. Next it grows one
 * bounding box over edges, copper and zones. The Child, Children, ParsePts and ParseZoneLayers
 * helpers do all lookups over the same list shape, where element 0 is a string tag and the rest
 * are values or sub-lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;
using FendaTor.Core;
using FendaTor.Core.Settings;
using FendaTor.ErrorHandling;
using FendaTor.Geometry;
using FendaTor.Geometry.Silkscreen;
using FendaTor.Regions;
using FendaTor.Utils;
using FendaTor.ViewModel;

namespace FendaTor.Walker
{
    internal static class KiCadBuilder
    {
        /// <summary>
        /// Widens the running min/max box to include (x, y). NaN or infinite coordinates are
        /// skipped so they cannot poison the box.
        /// </summary>
        private static void UpdateBoardBounds(ref double minX, ref double minY, ref double maxX, ref double maxY, double x, double y)
        {
            if (!double.IsFinite(x) || !double.IsFinite(y))
                return;

            if (x < minX) minX = x;
            if (y < minY) minY = y;
            if (x > maxX) maxX = x;
            if (y > maxY) maxY = y;
        }

        /// <summary>
        /// Walks the tree in a fixed order: silkscreen, thickness, footprint pads, vias, copper
        /// segments and arcs, then Edge.Cuts graphics. It then checks for footprint Edge.Cuts,
        /// computes bounds, and builds zones. It throws if footprint Edge.Cuts exist or if nothing
        /// contributes to the bounds.
        /// </summary>
        public static BoardViewModel Build(
            object astRoot,
            float defaultBoardThickness,
            ImportDebugInfo? debug = null,
            LaserSilkscreenDefaults? silkscreenDefaults = null)
        {

            var pads = new List<Pad>();
            var vias = new List<Via>();
            var drills = new List<DrillHole>();
            var edgeHoles = new List<DrillHole>();
            var edgelines = new List<EdgeLine>();
            var edgeArcs = new List<EdgeArc>();
            var edgeCurves = new List<EdgeCurve>();
            var edgeCircles = new List<EdgeCircle>(); 
            var outlineSegments = new List<Segment>();
            var outlineArcs = new List<ArcSegment>();
            var zones = new List<Zone>();

            // A null argument falls back to a fresh defaults object, so the silkscreen builder
            // always receives one.
            var laserDefaults = silkscreenDefaults ?? new LaserSilkscreenDefaults();
            var silkscreen = KiCadSilkscreenBuilder.Build(astRoot, laserDefaults);


            float boardThickness = defaultBoardThickness;

            // Primary: general/thickness
            foreach (var general in AstWalker.FindNodes(astRoot, "general"))
            {
                // Every general node is visited, so if several carry a valid thickness, the last
                // one wins; otherwise the caller's default stays.
                var th = Child(general, "thickness");
                if (th == null) continue;
                if (th.Count < 2) continue;

                // valid float?
                if (th[1] is double d &&
                    d > 0.1 &&
                    d < 10)
                {
                    boardThickness = (float)d;
                }
            }

            // -------------------------
            // FOOTPRINTS
            // -------------------------
            foreach (var fp in AstWalker.FindNodes(astRoot, "footprint"))
            {
                // The footprint placement (at X Y [rot]) defaults to origin and zero rotation when
                // missing or short.
                double fpRotation = 0;
                double fpX = 0, fpY = 0;
                var atNode = Child(fp, "at");
                if (atNode != null && atNode.Count >= 3)
                {
                    fpX = Convert.ToDouble(atNode[1]);
                    fpY = Convert.ToDouble(atNode[2]);
                    if (atNode.Count >= 4)
                        fpRotation = Convert.ToDouble(atNode[3]);
                }

                var footprintTransform = new FootprintTransform(fpX, fpY, fpRotation);
                foreach (var childObj in fp)
                {
                    // Only child lists with at least four elements can be pads, since element 3 is
                    // read below as the shape.
                    if (childObj is not List<object> node || node.Count < 4)
                        continue;

                    // -----------------------
                    // PAD
                    // -----------------------
                    if (node[0]?.ToString() == "pad")
                    {
                        var pad = new Pad();

                        // pad name
                        if (node[1] is string name)
                            pad.Name = name;

                        // pad type from AST
                        string type = node[3]?.ToString() ?? "circle";

                        // Element 3 is mapped to a shape, and any unrecognised value becomes
                        // Circle.
                        pad.Shape = type switch
                        {
                            "circle" => PadShape.Circle,
                            "oval" => PadShape.Oval,
                            "rect" => PadShape.Rect,
                            "roundrect" => PadShape.RoundRect,
                            "trapezoid" => PadShape.Trapezoid,
                            _ => PadShape.Circle
                        };

                        // extract position
                        double px = 0, py = 0;
                        var at = Child(node, "at");
                        if (at != null && at.Count >= 3)
                        {
                            px = Convert.ToDouble(at[1]);
                            py = Convert.ToDouble(at[2]);
                            // The pad's own angle from its at node is stored as read; fpRotation
                            // is not added to it here, and it is later used for the pad's bounding
                            // box.
                            pad.RotationDeg = 0;

                            if (at.Count >= 4)
                            {
                                double relativeRotation = Convert.ToDouble(at[3]);
                                pad.RotationDeg = relativeRotation;
                            }
                        }

                        // Pad coordinates are local to the footprint and go through the footprint
                        // transform; a pad without an at node passes local (0, 0).
                        var mapped = footprintTransform.ToBoardPoint(px, py);
                        pad.X = mapped.Item1;
                        pad.Y = mapped.Item2;

                        // extract size
                        var size = Child(node, "size");
                        if (size != null && size.Count >= 3)
                        {
                            pad.SizeX = Convert.ToDouble(size[1]);
                            pad.SizeY = Convert.ToDouble(size[2]);
                        }

                        // extract drill
                        var drill = Child(node, "drill");
                        if (drill != null && drill.Count >= 2)
                        {
                            // For (drill oval W H) the value after "oval" is taken, so (drill oval
                            // 1.0 2.0) yields 1.0; for (drill 0.8) index 1 yields 0.8.
                            int drillIdx = drill.Count >= 3 && drill[1]?.ToString() == "oval" ? 2 : 1;
                            pad.Drill = Convert.ToDouble(drill[drillIdx]);
                        }

                        // Extract roundrect ratio
                        var roundrectRatioNode = Child(node, "roundrect_rratio");
                        if (roundrectRatioNode != null && roundrectRatioNode.Count >= 2)
                            pad.RoundRectRatio = Convert.ToDouble(roundrectRatioNode[1]);

                        // Extract trapezoid deltas
                        var rectDelta = Child(node, "rect_delta");
                        if (rectDelta != null && rectDelta.Count >= 3)
                        {
                            pad.RectDeltaX = Convert.ToDouble(rectDelta[1]);
                            pad.RectDeltaY = Convert.ToDouble(rectDelta[2]);
                        }

                        // --- LAYERS PARSING ---
                        var layersNode = Child(node, "layers");
                        if (layersNode != null && layersNode.Count >= 2)
                        {
                            // Only the first entry of the layers list is kept.
                            pad.Layer = layersNode[1]?.ToString() ?? "";
                        }


                        // --- NET PARSING ---
                        var netNode = Child(node, "net");
                        if (netNode != null && netNode.Count >= 2)
                        {
                            pad.Net = netNode?[1]?.ToString() ?? "";
                        }

                        pads.Add(pad);
                    }
                }
            }

            // -------------------------
            // VIAS
            // -------------------------
            foreach (var viaList in AstWalker.FindNodes(astRoot, "via"))
            {
                // FindNodes returns via nodes anywhere in the tree, and every match yields a Via,
                // with missing fields left at their defaults.
                var via = new Via();

                // Position: (at X Y)
                var at = Child(viaList, "at");
                if (at != null && at.Count >= 3)
                {
                    via.X = Convert.ToDouble(at[1]);
                    via.Y = Convert.ToDouble(at[2]);
                }

                // Size: (size N)
                var size = Child(viaList, "size");
                if (size != null && size.Count >= 2)
                {
                    via.Size = Convert.ToDouble(size[1]);
                }

                // Drill: (drill N)
                var drill = Child(viaList, "drill");
                if (drill != null && drill.Count >= 2)
                {
                    via.Drill = Convert.ToDouble(drill[1]);
                }

                // Net parsing ---
                var netNode = Child(viaList, "net");
                if (netNode != null && netNode.Count >= 2)
                {
                    via.Net = netNode?[1]?.ToString() ?? "";
                }

                vias.Add(via);
            }

            // -------------------------
            // COPPER TRACKS (segment)
            // -------------------------
            foreach (var seg in AstWalker.FindNodes(astRoot, "segment"))
            {
                // Copper tracks are stored as float vectors. Segments missing start or end, or
                // with short coordinate lists, are dropped.
                var start = Child(seg, "start");
                var end = Child(seg, "end");

                if (start != null && end != null && start.Count >= 3 && end.Count >= 3)
                {
                    float x1 = Convert.ToSingle(start[1]);
                    float y1 = Convert.ToSingle(start[2]);
                    float x2 = Convert.ToSingle(end[1]);
                    float y2 = Convert.ToSingle(end[2]);

                    var startVec = new Vector2(x1, y1);
                    var endVec = new Vector2(x2, y2);

                    float width = 0f;
                    var widthNode = Child(seg, "width");
                    if (widthNode != null && widthNode.Count >= 2)
                        width = Convert.ToSingle(widthNode[1]);

                    // Layer (F.Cu / B.Cu / inner)
                    string layer = "";
                    var layerNode = Child(seg, "layer");
                    if (layerNode != null && layerNode.Count >= 2)
                        layer = layerNode[1].ToString().Trim('"');

                    outlineSegments.Add(new Segment(startVec, endVec, width, layer));
                }
            }

            // -------------------------
            // COPPER TRACKS (arc)
            // -------------------------
            foreach (var seg in AstWalker.FindNodes(astRoot, "arc"))
            {
                var start = Child(seg, "start");
                var mid = Child(seg, "mid");
                var end = Child(seg, "end");
                var widthNode = Child(seg, "width");
                var layerNode = Child(seg, "layer");
                var netNode = Child(seg, "net");

                if (start != null && mid != null && end != null)
                {
                    // A missing width becomes 0 and a missing layer or net becomes an empty
                    // string; arcs lacking any of start, mid or end are skipped.
                    float width = widthNode != null ? Convert.ToSingle(widthNode[1]) : 0f;
                    string layer = layerNode?[1]?.ToString()?.Trim('"') ?? "";
                    string net = netNode?[1]?.ToString() ?? "";

                    outlineArcs.Add(new ArcSegment(
                        Convert.ToDouble(start[1]), Convert.ToDouble(start[2]),
                        Convert.ToDouble(mid[1]), Convert.ToDouble(mid[2]),
                        Convert.ToDouble(end[1]), Convert.ToDouble(end[2]),
                        width, layer, net));
                }
            }

            // -------------------------
            // Edge.Cut
            // -------------------------

            // --- Edge.Cuts (gr_line) ---
            foreach (var l in AstWalker.FindNodes(astRoot, "gr_line"))
            {
                // Board-level graphics count as outline only on the Edge.Cuts layer; all other
                // layers are skipped.
                if (!IsEdgeCuts(l)) continue;

                var start = Child(l, "start");
                var end = Child(l, "end");
                if (start != null && end != null)
                {
                    double x1 = Convert.ToDouble(start[1]);
                    double y1 = Convert.ToDouble(start[2]);
                    double x2 = Convert.ToDouble(end[1]);
                    double y2 = Convert.ToDouble(end[2]);

                    edgelines.Add(new EdgeLine(x1, y1, x2, y2));
                    // Only gr_line entries are reported to the debug info; rectangles, arcs and
                    // polygons are not.
                    debug?.IncEdgeLine();
                    debug?.AddRawPoint(x1, y1);
                    debug?.AddRawPoint(x2, y2);
                }
            }

            // --- Edge.Cuts (gr_rect) converted into 4 lines ---
            foreach (var r in AstWalker.FindNodes(astRoot, "gr_rect"))
            {
                if (!IsEdgeCuts(r)) continue;

                var start = Child(r, "start");
                var end = Child(r, "end");
                if (start != null && end != null)
                {
                    double x1 = Convert.ToDouble(start[1]);
                    double y1 = Convert.ToDouble(start[2]);
                    double x2 = Convert.ToDouble(end[1]);
                    double y2 = Convert.ToDouble(end[2]);

                    // Convert rectangle → 4 lines
                    edgelines.Add(new EdgeLine(x1, y1, x2, y1)); // top
                    edgelines.Add(new EdgeLine(x2, y1, x2, y2)); // right
                    edgelines.Add(new EdgeLine(x2, y2, x1, y2)); // bottom
                    edgelines.Add(new EdgeLine(x1, y2, x1, y1)); // left
                }
            }

            // --- Edge.Cuts — ARCS (gr_arc) ---
            foreach (var arcNode in AstWalker.FindNodes(astRoot, "gr_arc"))
            {
                if (!IsEdgeCuts(arcNode))
                    continue;

                var start = Child(arcNode, "start");
                var mid = Child(arcNode, "mid");
                var end = Child(arcNode, "end");

                if (start != null && mid != null && end != null)
                {
                    edgeArcs.Add(new EdgeArc(
                        Convert.ToDouble(start[1]), Convert.ToDouble(start[2]),   // start
                        Convert.ToDouble(mid[1]), Convert.ToDouble(mid[2]),     // mid
                        Convert.ToDouble(end[1]), Convert.ToDouble(end[2])));    // end
                }
            }

            // --- Edge.Cuts — POLY (gr_poly) ---
            foreach (var poly in AstWalker.FindNodes(astRoot, "gr_poly"))
            {
                if (!IsEdgeCuts(poly))
                    continue;

                var pts = Child(poly, "pts");
                if (pts != null)
                {
                    var coords = new List<(double x, double y)>();

                    foreach (var obj in pts)
                    {
                        if (obj is List<object> ptNode &&
                            ptNode.Count >= 3 &&
                            (string)ptNode[0] == "xy")
                        {
                            double x = Convert.ToDouble(ptNode[1]);
                            double y = Convert.ToDouble(ptNode[2]);

                            coords.Add((x, y));
                        }
                    }

                    // Convert polygon → series of EdgeLine
                    for (int i = 0; i < coords.Count - 1; i++)
                    {
                        edgelines.Add(new EdgeLine(
                            coords[i].x, coords[i].y,
                            coords[i + 1].x, coords[i + 1].y));
                    }

                    // Close the polygon if not already closed
                    if (coords.Count > 2)
                    {
                        var first = coords[0];
                        var last = coords[^1];
                        if (first.x != last.x || first.y != last.y)
                        {
                            edgelines.Add(new EdgeLine(
                                coords[^1].x, coords[^1].y,
                                coords[0].x, coords[0].y));
                        }
                    }
                }
            }

            // --- gr_curve (Edge.Cuts) → Bezier segments ---
            foreach (var node in AstWalker.FindNodes(astRoot, "gr_curve"))
            {
                if (!IsEdgeCuts(node)) continue;

                var pts = Child(node, "pts");
                if (pts != null)
                {
                    var ctrl = new List<(double x, double y)>();

                    foreach (var obj in pts)
                    {
                        if (obj is List<object> xyNode &&
                            xyNode.Count >= 3 &&
                            xyNode[0]?.ToString() == "xy")
                        {
                            double x = Convert.ToDouble(xyNode[1]);
                            double y = Convert.ToDouble(xyNode[2]);

                            ctrl.Add((x, y));
                        }
                    }

                    // A cubic Bezier curve has 4 control points
                    if (ctrl.Count == 4)
                    {
                        var curve = new EdgeCurve(ctrl);
                        if (BezierValidator.IsValidEdgeCurve(curve))
                        {
                            edgeCurves.Add(curve);
                        }
                    }
                }
            }

            // --- gr_circle (Edge.Cuts) ---
            foreach (var node in AstWalker.FindNodes(astRoot, "gr_circle"))
            {
                if (!IsEdgeCuts(node))
                    continue;

                var center = Child(node, "center");
                var end = Child(node, "end");

                if (center != null && end != null)
                {
                    double cx = Convert.ToDouble(center[1]);
                    double cy = Convert.ToDouble(center[2]);
                    double ex = Convert.ToDouble(end[1]);
                    double ey = Convert.ToDouble(end[2]);

                    // The radius is the distance from center to the end point; center (0,0) and
                    // end (3,4) give r = 5.
                    double r = Math.Sqrt((ex - cx) * (ex - cx) + (ey - cy) * (ey - cy));

                    edgeCircles.Add(new EdgeCircle(cx, cy, r));
                }
            }

            // --- detect footprint Edge.Cuts (fp_*) – BLOCK and explain ---
            var footprintEdgeTags = new List<string>();
            foreach (var tag in new[] { "fp_line", "fp_arc", "fp_rect", "fp_circle", "fp_curve", "fp_poly" })
            {
                foreach (var node in AstWalker.FindNodes(astRoot, tag))
                {
                    var layer = Child(node, "layer");
                    if (layer != null &&
                        layer.Count >= 2 &&
                        layer[1]?.ToString()?.Trim('"') == "Edge.Cuts")
                    {
                        footprintEdgeTags.Add(tag);
                    }
                }
            }

            // This check runs after all gr_* parsing but before any bounds work. The message box
            // blocks until dismissed, and the exception then aborts the build, so no view model is
            // returned.
            if (footprintEdgeTags.Count > 0)
            {
                var summary = footprintEdgeTags
                    .GroupBy(x => x)
                    .Select(g => $"{g.Key}: {g.Count()}")
                    .ToList();

                var msg = new System.Text.StringBuilder();

                msg.AppendLine("BraleTia cannot import this PCB outline (Edge.Cuts).");
                msg.AppendLine();
                msg.AppendLine("Reason:");
                msg.AppendLine("The file contains Edge.Cuts geometry defined inside footprints (fp_* objects).");
                msg.AppendLine();
                msg.AppendLine("BraleTia expects the board outline to be drawn as PCB graphics");
                msg.AppendLine("(gr_line / gr_arc / gr_rect / ...) on the Edge.Cuts layer.");
                msg.AppendLine();
                msg.AppendLine("Detected footprint Edge.Cuts objects:");
                foreach (var s in summary)
                    msg.AppendLine($"  • {s}");
                msg.AppendLine();
                msg.AppendLine("Why this cannot be processed?");
                msg.AppendLine("Footprint Edge.Cuts items are stored in local footprint coordinates.");
                msg.AppendLine("They require transformation by footprint position, rotation, and mirroring.");
                msg.AppendLine("In addition, some designs use footprint Edge.Cuts for connector fingers,");
                msg.AppendLine("slots, or panel features, which can result in ambiguous or invalid board outlines.");
                msg.AppendLine();
                msg.AppendLine("How to resolve this in KiCad");
                msg.AppendLine("1) Open the PCB Editor.");
                msg.AppendLine("2) Redraw or import the board outline as graphics on the Edge.Cuts layer.");
                msg.AppendLine("3) Ensure the outline appears as gr_* objects in the .kicad_pcb file.");
                msg.AppendLine();
                msg.AppendLine("After correcting the outline, re-save the PCB and import again.");

                MessageBox.Show(
                    msg.ToString(),
                    "Unsupported Edge.Cuts layout",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                throw new InvalidOperationException(
                    "Unsupported Edge.Cuts layout: footprint Edge.Cuts (fp_*) detected.");
            }

            // Compute Bounds
            // =====================================================================
            // CENTRALIZED DESIGN BOUNDS — includes Edge.Cuts + Copper + Zones
            // =====================================================================
            double minX = double.MaxValue, minY = double.MaxValue;
            double maxX = double.MinValue, maxY = double.MinValue;

            // Set whenever any item is visited, whether or not its coordinates were finite.
            bool anyGeometry = false;

            // ---- Edge.Cuts lines ----
            foreach (var line in edgelines)
            {
                UpdateBoardBounds(ref minX, ref minY, ref maxX, ref maxY, line.X1, line.Y1);
                UpdateBoardBounds(ref minX, ref minY, ref maxX, ref maxY, line.X2, line.Y2);
                anyGeometry = true;
            }

            // ---- Edge.Cuts arcs ----
            foreach (var arc in edgeArcs)
            {
                // Arcs add their end points and each axis extreme they pass through, so the box
                // follows the arc itself.
                UpdateBoardBounds(ref minX, ref minY, ref maxX, ref maxY, arc.SX, arc.SY);
                UpdateBoardBounds(ref minX, ref minY, ref maxX, ref maxY, arc.EX, arc.EY);
                foreach (var (px, py) in GeometryMath.ArcAxisExtremes(arc.CX, arc.CY, arc.Radius, arc.StartAngleDeg, arc.SweepAngleDeg))
                    UpdateBoardBounds(ref minX, ref minY, ref maxX, ref maxY, px, py);
                anyGeometry = true;
            }

            // ---- Edge.Cuts bezier curves ----
            foreach (var curve in edgeCurves)
            {
                // A cubic Bezier lies within the convex hull of its control points, so their box
                // contains the curve.
                foreach (var p in curve.Points)
                {
                    UpdateBoardBounds(ref minX, ref minY, ref maxX, ref maxY, p.Item1, p.Item2);
                    anyGeometry = true;
                }
            }

            // ---- Edge.Cuts circles (bounding box approx) ----
            foreach (var circle in edgeCircles)
            {
                // The two opposite corners of the square around the circle are enough to cover it.
                UpdateBoardBounds(ref minX, ref minY, ref maxX, ref maxY, circle.CX - circle.Radius, circle.CY - circle.Radius);
                UpdateBoardBounds(ref minX, ref minY, ref maxX, ref maxY, circle.CX + circle.Radius, circle.CY + circle.Radius);
                anyGeometry = true;
            }

            // ---- Copper pads ----
            foreach (var pad in pads)
            {
                double rad = pad.RotationDeg * Math.PI / 180.0;

                double cos = Math.Abs(Math.Cos(rad));
                double sin = Math.Abs(Math.Sin(rad));

                // This is the axis-aligned half-extent of a rotated rectangle. A 2×1 pad at 90°
                // has cos ≈ 0 and sin = 1, giving halfX = 0.5 and halfY = 1.0.
                double halfX = (cos * pad.SizeX + sin * pad.SizeY) / 2.0;
                double halfY = (sin * pad.SizeX + cos * pad.SizeY) / 2.0;

                UpdateBoardBounds(ref minX, ref minY, ref maxX, ref maxY, pad.X - halfX, pad.Y - halfY);
                UpdateBoardBounds(ref minX, ref minY, ref maxX, ref maxY, pad.X + halfX, pad.Y + halfY);

                anyGeometry = true;
            }

            // ---- Vias ----
            foreach (var via in vias)
            {
                // Via size is a diameter, so half of it pads each side of the centre.
                double half = via.Size / 2.0;

                UpdateBoardBounds(ref minX, ref minY, ref maxX, ref maxY, via.X - half, via.Y - half);
                UpdateBoardBounds(ref minX, ref minY, ref maxX, ref maxY, via.X + half, via.Y + half);

                anyGeometry = true;
            }

            // ---- Copper segments ----
            foreach (var s in outlineSegments)
            {
                double half = s.Width / 2.0;

                // Each endpoint is widened by half the track width on both axes, which covers the
                // track's rounded ends.
                UpdateBoardBounds(ref minX, ref minY, ref maxX, ref maxY, s.Start.X - half, s.Start.Y - half);
                UpdateBoardBounds(ref minX, ref minY, ref maxX, ref maxY, s.Start.X + half, s.Start.Y + half);

                UpdateBoardBounds(ref minX, ref minY, ref maxX, ref maxY, s.End.X - half, s.End.Y - half);
                UpdateBoardBounds(ref minX, ref minY, ref maxX, ref maxY, s.End.X + half, s.End.Y + half);

                anyGeometry = true;
            }

            // ---- Copper arcs ----
            foreach (var a in outlineArcs)
            {
                // This takes the box of the whole circle through the arc, widened by half the
                // track width, so it can be larger than the arc itself.
                double extent = a.Radius + a.Width / 2.0;

                UpdateBoardBounds(ref minX, ref minY, ref maxX, ref maxY, a.CX - extent, a.CY - extent);
                UpdateBoardBounds(ref minX, ref minY, ref maxX, ref maxY, a.CX + extent, a.CY + extent);

                anyGeometry = true;
            }

            // ---- Zones ----
            foreach (var zoneNode in AstWalker.FindNodes(astRoot, "zone"))
            {
                // Zones may use (layers "...") or (layer "...")
                List<string> layers = ParseZoneLayers(zoneNode);

                // Each lookup is safe only if the node exists; a present node with a single
                // element would fail on index 1.
                string net = Child(zoneNode, "net")?[1]?.ToString()?.Trim('"') ?? "";
                string netName = Child(zoneNode, "net_name")?[1]?.ToString()?.Trim('"') ?? "";
                string uuid = Child(zoneNode, "uuid")?[1]?.ToString()?.Trim('"') ?? "";

                // Zone polygon (outline)
                var ptsNode = Child(zoneNode, "polygon");
                // ParsePts looks for a pts list inside the polygon node and returns an empty list
                // when either is missing.
                var polygon = ParsePts(ptsNode);

                // Create one Zone instance per copper side
                foreach (var lyr in layers)
                {
                    // Only the two outer copper layers produce zones; (layers F.Cu B.Cu) gives two
                    // Zone objects.
                    if (lyr != "F.Cu" && lyr != "B.Cu")
                        continue; // ignore inner layers

                    var zone = new Zone
                    {
                        Net = net,
                        NetName = netName,
                        Layer = lyr,
                        Uuid = uuid,

                        Polygon = polygon.ToList()
                    };

                    // filled polygons
                    foreach (var fpNode in Children(zoneNode, "filled_polygon"))
                    {
                        var fpLayer = Child(fpNode, "layer")?[1]?.ToString()?.Trim('"') ?? "";
                        // A filled polygon with no layer tag is attached to every side; one tagged
                        // for another layer is skipped.
                        if (!string.IsNullOrWhiteSpace(fpLayer) && fpLayer != lyr)
                            continue;
                        var fpPts = ParsePts(fpNode);
                        if (fpPts.Count > 0)
                            zone.FilledPolygons.Add(fpPts);
                    }

                    zones.Add(zone);
                }
            }

            // ---- Zones (polygon + filled_polygon) ----
            foreach (var zone in zones)
            {
                // 1) Zone outline polygon
                foreach (var p in zone.Polygon)
                {
                    UpdateBoardBounds(ref minX, ref minY, ref maxX, ref maxY, p.X, p.Y);
                    anyGeometry = true;
                }

                // 2) Filled polygons (the REAL copper shape)
                foreach (var poly in zone.FilledPolygons)
                {
                    foreach (var p in poly)
                    {
                        UpdateBoardBounds(ref minX, ref minY, ref maxX, ref maxY, p.X, p.Y);
                        anyGeometry = true;
                    }
                }
            }

            // ---- Final fallback: no geometry ----
            if (!anyGeometry)
            {
                throw new InvalidOperationException("No supported PCB geometry was found – cannot determine design bounds.");
            }

            // Save values into variables
            float X_MIN = (float)minX;
            float Y_MIN = (float)minY;
            float X_MAX = (float)maxX;
            float Y_MAX = (float)maxY;

            var boardThicknessMM = boardThickness;

            return new BoardViewModel(
                X_MIN, Y_MIN, X_MAX, Y_MAX,
                  boardThicknessMM,
                  pads,
                  drills, edgeHoles,
                  vias,
                  edgelines,
                  edgeArcs,
                  edgeCurves,
                  edgeCircles,
                  outlineSegments,
                  outlineArcs,
                  zones,
                  silkscreen
              );

        }

        /// <summary>
        /// Searches direct children only, not deeper levels, and returns the first list whose head
        /// string equals tag, or null if none does.
        /// </summary>
        private static List<object> Child(List<object> node, string tag)
        {
            foreach (var obj in node)
            {
                if (obj is List<object> n &&
                    n.Count > 0 &&
                    n[0] is string t &&
                    t == tag)
                {
                    return n; // full node: e.g. (size 1.2 1.2)
                }
            }
            return null;
        }

        /// <summary>
        /// Like Child, but returns every direct match in order, or an empty list.
        /// </summary>
        private static List<List<object>> Children(List<object> node, string tag)
        {
            var list = new List<List<object>>();
            foreach (var obj in node)
            {
                if (obj is List<object> n && n.Count > 0 && n[0] is string t && t == tag)
                    list.Add(n);
            }
            return list;
        }

        /// <summary>
        /// Reads the (pts (xy x y) ...) list under the given node into float vectors and skips
        /// entries that are not xy or are too short.
        /// </summary>
        private static List<Vector2> ParsePts(List<object> parentNode)
        {
            var pts = new List<Vector2>();
            if (parentNode == null) return pts;

            var ptsNode = Child(parentNode, "pts");
            if (ptsNode == null) return pts;

            foreach (var o in ptsNode)
            {
                if (o is List<object> xy && xy.Count >= 3 && xy[0]?.ToString() == "xy")
                {
                    float x = Convert.ToSingle(xy[1]);
                    float y = Convert.ToSingle(xy[2]);
                    pts.Add(new Vector2(x, y));
                }
            }

            return pts;
        }

        /// <summary>
        /// A single layer node takes priority and returns at once; otherwise every non-blank entry
        /// after the "layers" tag is kept with quotes removed.
        /// </summary>
        private static List<string> ParseZoneLayers(List<object> zoneNode)
        {
            var layers = new List<string>();

            // Single layer: (layer "F.Cu")
            var layerNode = Child(zoneNode, "layer");
            if (layerNode != null && layerNode.Count >= 2)
            {
                layers.Add(layerNode[1].ToString().Trim('"'));
                return layers;
            }

            // Multiple layers: (layers F.Cu B.Cu)
            var layersNode = Child(zoneNode, "layers");
            if (layersNode != null)
            {
                // skip element [0] == "layers"
                for (int i = 1; i < layersNode.Count; i++)
                {
                    string s = layersNode[i]?.ToString()?.Trim('"');
                    if (!string.IsNullOrWhiteSpace(s))
                        layers.Add(s);
                }
            }

            return layers;
        }

        // --- Helper to check Edge.Cuts ---
        internal static bool IsEdgeCuts(List<object> node)
        {
            var layerNode = Child(node, "layer");
            if (layerNode == null || layerNode.Count < 2)
                return false;

            string? layer = layerNode[1]?.ToString();
            if (layer == null)
                return false;

            return layer.Trim('"') == "Edge.Cuts";
        }
    }
}
