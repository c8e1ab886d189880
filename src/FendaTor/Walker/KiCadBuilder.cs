/*
 * Builds a BoardViewModel from a parsed KiCad board tree in which each node is a List<object>
 * whose first element is its tag. Build walks the tree once per tag through AstWalker.FindNodes
 * and fills local lists with the board thickness, footprint pads placed in board coordinates,
 * vias, straight and arc tracks, and then the Edge.Cuts outline pieces: lines, rectangles,
 * polygons, Bézier curves and circles. It aborts if footprints carry Edge.Cuts items or if no
 * outline was found. It then takes the bounding box from the outline alone and reads zones on the
 * outer copper layers. Child, Children, ParsePts and ParseZoneLayers pick tagged sub-lists out of
 * a node, and CurveExtent widens the bounds by a Bézier curve's real extremes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Text;
using System.Windows.Forms;
using FendaTor.ErrorHandling;
using FendaTor.ViewModel;
using FendaTor.Regions;
using FendaTor.Geometry;

using FendaTor.Utils;

namespace FendaTor.Walker
{
    internal static class KiCadBuilder
    {
        /// <summary>
        /// Returns the finished model or throws InvalidOperationException. When debug is given,
        /// only gr_line outline pieces are counted and have their endpoints recorded in it.
        /// </summary>
        public static BoardViewModel Build(
                    object astRoot,
                    float defaultBoardThickness,
                    ImportDebugInfo? debug = null)
        {
            // Pomocná funkcia: zistí, či node je v Edge.Cuts vrstve
            bool IsEdgeCuts(List<object> node)
            {
                // A node with no layer child counts as not on Edge.Cuts. Quotes are trimmed
                // because the layer name may arrive still quoted.
                var layer = Child(node, "layer");
                if (layer == null || layer.Count < 2) return false;
                var name = layer[1]?.ToString();
                if (name == null) return false;
                return name.Trim('"') == "Edge.Cuts";
            }

            var localPads = new List<Pad>();
            var mech = new List<DrillHole>();
            var viaHoles = new List<DrillHole>();
            var localVias = new List<Via>();
            var localEdgeLines = new List<EdgeLine>();
            var localEdgeArcs = new List<EdgeArc>();
            var localEdgeCurves = new List<EdgeCurve>();
            var localEdgeCircles = new List<EdgeCircle>();
            var localCurvePoints = new List<List<(double X, double Y)>>();

            var localSegments = new List<Segment>();
            var localArcSegments = new List<ArcSegment>();
            var localZones = new List<Zone>();

            // 1) Thickness (z (general (thickness …))
            float boardThickness = defaultBoardThickness;

            // Only the first general node is examined, because every path through the body ends in
            // break. A missing, non-double or out-of-range thickness keeps the default instead of
            // trying a later node.
            foreach (var gen in AstWalker.FindNodes(astRoot, "general"))
            {
                var th = Child(gen, "thickness");
                if (th == null || th.Count < 2)
                    break;

                var raw = th[1];

                // KiCad číta priamo z AST, parse už sa stalo
                if (raw is not double val)
                    break;

                // rozumné limity pre dosku v mm
                if (val <= 0.1 || val >= 10.0)
                    break;

                // The limits are exclusive: 1.6 is used, while exactly 0.1 or 10.0 keeps the
                // default.
                boardThickness = (float)val;
                break;
            }

            // 2) Pads (z footprintov, rotácia celého footprintu)
            foreach (var fp in AstWalker.FindNodes(astRoot, "footprint"))
            {
                // Footprint pozícia
                double fpX = 0, fpY = 0, fpR = 0;
                // The footprint position has the form (at x y [angle]). Without it the footprint
                // sits at the origin with no rotation.
                var fpAt = Child(fp, "at");
                if (fpAt != null && fpAt.Count >= 3)
                {
                    fpX = Convert.ToDouble(fpAt[1]);
                    fpY = Convert.ToDouble(fpAt[2]);
                    if (fpAt.Count >= 4)
                        fpR = Convert.ToDouble(fpAt[3]);
                }

                // Prepočítaj uhol na radiány
                double radF = -fpR * Math.PI / 180.0;
                // The angle is negated before rotating. For fpR = 90 this gives cos 0 and sin −1,
                // so a pad at local (1, 0) becomes (0, −1) and ends up at (fpX, fpY − 1).
                double cosF = Math.Cos(radF);
                double sinF = Math.Sin(radF);

                // Only direct children of the footprint are scanned. A pad needs at least four
                // elements because its shape is read from index 3.
                foreach (var child in fp)
                {
                    if (child is not List<object> pad || pad.Count < 4)
                        continue;
                    if (pad[0]?.ToString() != "pad")
                        continue;

                    var p = new Pad();
                    // A pad number that did not arrive as a string leaves Name unset.
                    if (pad[1] is string pn)
                        p.Name = pn;

                    // A null or unknown shape name falls back to Circle.
                    var shapeName = pad[3]?.ToString() ?? "circle";
                    p.Shape = shapeName switch
                    {
                        "circle" => PadShape.Circle,
                        "oval" => PadShape.Oval,
                        "rect" => PadShape.Rect,
                        "roundrect" => PadShape.RoundRect,
                        "trapezoid" => PadShape.Trapezoid,
                        _ => PadShape.Circle
                    };

                    // Pad pozícia relatívne voči footprintu
                    double px = 0, py = 0, padRot = 0;
                    var at = Child(pad, "at");
                    if (at != null && at.Count >= 3)
                    {
                        px = Convert.ToDouble(at[1]);
                        py = Convert.ToDouble(at[2]);

                        // Rotácia padu
                        if (at.Count >= 4)
                            padRot = Convert.ToDouble(at[3]);
                        // RotationDeg keeps the pad's own angle as written. The footprint rotation
                        // moves only the position and is not added here.
                        p.RotationDeg = padRot;
                    }

                    // Rotácia footprintu
                    double rx = px * cosF - py * sinF;
                    double ry = px * sinF + py * cosF;

                    // Absolútna pozícia padu
                    p.X = fpX + rx;
                    p.Y = fpY + ry;

                    // Size
                    var size = Child(pad, "size");
                    // Size needs both width and height. A single value leaves SizeX and SizeY at
                    // their defaults.
                    if (size != null && size.Count >= 3)
                    {
                        p.SizeX = Convert.ToDouble(size[1]);
                        p.SizeY = Convert.ToDouble(size[2]);
                    }

                    // Drill
                    var drill = Child(pad, "drill");
                    // Only the first value after the drill tag is read.
                    if (drill != null && drill.Count >= 2)
                        p.Drill = Convert.ToDouble(drill[1]);

                    // RoundRect ratio
                    var rr = Child(pad, "roundrect_rratio");
                    if (rr != null && rr.Count >= 2)
                        p.RoundRectRatio = Convert.ToDouble(rr[1]);

                    // Rect delta
                    var delta = Child(pad, "rect_delta");
                    if (delta != null && delta.Count >= 3)
                    {
                        p.RectDeltaX = Convert.ToDouble(delta[1]);
                        p.RectDeltaY = Convert.ToDouble(delta[2]);
                    }

                    // Layers
                    var layers = Child(pad, "layers");
                    // Only the first listed layer is stored in Layer, and any further layers in
                    // the node are dropped.
                    if (layers != null && layers.Count >= 2)
                    {
                        // Obvykle uložené ako ["F.Cu"], ale môže byť aj [“F.Cu”, “F.Paste”…]
                        p.Layer = layers[1]?.ToString() ?? "";
                    }

                    // Net
                    var net = Child(pad, "net");
                    // Net takes element 1 of the net node as text, whatever type it was parsed as.
                    if (net != null && net.Count >= 2)
                    {
                        // net = (net "VCC")
                        p.Net = net[1]?.ToString() ?? "";
                    }

                    // Each accepted pad node yields a Pad, even one with no at, size or layers
                    // child. Those fields then keep their defaults.
                    localPads.Add(p);
                }
            }

            // Cudaky – pre každý (via …) pridaj do vias zoznamu
            foreach (var viaNode in AstWalker.FindNodes(astRoot, "via"))
            {
                var v = new Via();

                // (at x y)
                var at = Child(viaNode, "at");
                // Via coordinates are used as they are, with no footprint transform, and a via
                // without at keeps its default position.
                if (at != null && at.Count >= 3)
                {
                    v.X = Convert.ToDouble(at[1]);
                    v.Y = Convert.ToDouble(at[2]);
                }

                // (size d)
                var size = Child(viaNode, "size");
                if (size != null && size.Count >= 2)
                    v.Size = Convert.ToDouble(size[1]);

                // (drill d)
                var drill = Child(viaNode, "drill");
                if (drill != null && drill.Count >= 2)
                    v.Drill = Convert.ToDouble(drill[1]);

                // (net "NAME")
                var net = Child(viaNode, "net");
                if (net != null && net.Count >= 2)
                    v.Net = net[1]?.ToString() ?? "";

                // Each via node yields one Via, whichever of its children were found.
                localVias.Add(v);
            }

            // Trate – (segment (start x y) (end x y) (width w) (layer …))
            foreach (var seg in AstWalker.FindNodes(astRoot, "segment"))
            {
                var st = Child(seg, "start");
                var en = Child(seg, "end");
                // A segment without both start and end, each holding x and y, is skipped entirely.
                // Width defaults to 0 and layer to empty.
                if (st != null && st.Count >= 3 && en != null && en.Count >= 3)
                {
                    float sx = Convert.ToSingle(st[1]);
                    float sy = Convert.ToSingle(st[2]);
                    float ex = Convert.ToSingle(en[1]);
                    float ey = Convert.ToSingle(en[2]);

                    // Track coordinates are narrowed to float for Vector2, unlike the double-based
                    // outline shapes.
                    var startVec = new Vector2(sx, sy);
                    var endVec = new Vector2(ex, ey);

                    // šírka segmentu
                    float segWidth = 0f;
                    var widthNode = Child(seg, "width");
                    if (widthNode != null && widthNode.Count >= 2)
                        segWidth = Convert.ToSingle(widthNode[1]);

                    // vrstva (F.Cu / B.Cu / ...)
                    string layer = "";
                    var layerNode = Child(seg, "layer");
                    if (layerNode != null && layerNode.Count >= 2)
                        layer = layerNode[1].ToString()!.Trim('"');

                    localSegments.Add(new Segment(startVec, endVec, segWidth, layer));
                }
            }

            // Oblúkové trate – (arc (start …) (mid …) (end …) (width w) (layer …) (net …))
            foreach (var arcNode in AstWalker.FindNodes(astRoot, "arc"))
            {
                // Only start, mid and end are required. A missing width, layer or net becomes 0 or
                // an empty string.
                var sNode = Child(arcNode, "start");
                var mNode = Child(arcNode, "mid");
                var eNode = Child(arcNode, "end");
                var wNode = Child(arcNode, "width");
                var layerNode = Child(arcNode, "layer");
                var netNode = Child(arcNode, "net");

                if (sNode != null && mNode != null && eNode != null)
                {
                    float arcWidth = wNode != null ? Convert.ToSingle(wNode[1]) : 0f;
                    string layer = layerNode?[1]?.ToString()?.Trim('"') ?? "";
                    string netName = netNode?[1]?.ToString() ?? "";

                    localArcSegments.Add(new ArcSegment(
                        Convert.ToDouble(sNode[1]), Convert.ToDouble(sNode[2]),
                        Convert.ToDouble(mNode[1]), Convert.ToDouble(mNode[2]),
                        Convert.ToDouble(eNode[1]), Convert.ToDouble(eNode[2]),
                        arcWidth, layer, netName));
                }
            }

            // 4) edgeLines
            foreach (var node in AstWalker.FindNodes(astRoot, "gr_line"))
            {
                // Every outline loop filters with IsEdgeCuts first, so the same gr_* tags on other
                // layers never enter the outline or the bounds.
                if (!IsEdgeCuts(node)) continue;

                var start = Child(node, "start");
                var end = Child(node, "end");
                if (start != null && end != null)
                {
                    double x1 = Convert.ToDouble(start[1]);
                    double y1 = Convert.ToDouble(start[2]);
                    double x2 = Convert.ToDouble(end[1]);
                    double y2 = Convert.ToDouble(end[2]);

                    localEdgeLines.Add(new EdgeLine(x1, y1, x2, y2));
                    debug?.IncEdgeLine();
                    debug?.AddRawPoint(x1, y1);
                    debug?.AddRawPoint(x2, y2);
                }
            }

            // 5) edgeRects = (gr_rect (start …)(end …))
            foreach (var node in AstWalker.FindNodes(astRoot, "gr_rect"))
            {
                // For example, start (0, 0) and end (100, 50) give (0,0)–(100,0),
                // (100,0)–(100,50), (100,50)–(0,50) and (0,50)–(0,0), a closed loop whichever
                // corners the file names.
                if (!IsEdgeCuts(node)) continue;


                var start = Child(node, "start");
                var end = Child(node, "end");
                if (start != null && end != null)
                {
                    double sx = Convert.ToDouble(start[1]);
                    double sy = Convert.ToDouble(start[2]);
                    double x2 = Convert.ToDouble(end[1]);
                    double y2 = Convert.ToDouble(end[2]);

                    //Prida štyri hrany ako EdgeLine (zatvorený obdĺžnik)
                    localEdgeLines.Add(new EdgeLine(sx, sy, x2, sy));
                    localEdgeLines.Add(new EdgeLine(x2, sy, x2, y2));
                    localEdgeLines.Add(new EdgeLine(x2, y2, sx, y2));
                    localEdgeLines.Add(new EdgeLine(sx, y2, sx, sy));
                }
            }


            // 6) edgeArcs = (gr_arc (start …) (mid …) (end …))
            foreach (var node in AstWalker.FindNodes(astRoot, "gr_arc"))
            {
                if (!IsEdgeCuts(node)) continue;

                var start = Child(node, "start");
                var mid = Child(node, "mid");
                var end = Child(node, "end");
                if (start != null && mid != null && end != null)
                {
                    // The arc is kept as three points on it, the form in which KiCad stores it,
                    // with no centre or angles computed here.
                    localEdgeArcs.Add(new EdgeArc(
                        Convert.ToDouble(start[1]), Convert.ToDouble(start[2]), // SX, SY
                        Convert.ToDouble(mid[1]), Convert.ToDouble(mid[2]),     // MX, MY
                        Convert.ToDouble(end[1]), Convert.ToDouble(end[2])      // EX, EY
                    ));
                }
            }


            // 6.b) Polyline (gr_poly (pts (xy …)(xy …)…)(layer "Edge.Cuts"))
            // Ak je na Edge.Cuts, rozbiť na (x1,y1)-(x2,y2),(x2,y2)-(x3,y3),…
            foreach (var node in AstWalker.FindNodes(astRoot, "gr_poly"))
            {
                if (!IsEdgeCuts(node)) continue;

                var pts = Child(node, "pts");
                if (pts != null)
                {
                    // Only xy entries inside pts become vertices, and any other item is skipped.
                    var vertices = new List<(double X, double Y)>();
                    foreach (var item in pts)
                    {
                        if (item is List<object> xy && xy.Count >= 3 && (string)xy[0] == "xy")
                            vertices.Add((Convert.ToDouble(xy[1]), Convert.ToDouble(xy[2])));
                    }
                    // Consecutive vertices become lines, so A, B, C give A–B and B–C. The closing
                    // step then adds C–A. Two points give a single line and no closing edge.
                    for (int i = 0; i < vertices.Count - 1; i++)
                    {
                        localEdgeLines.Add(new EdgeLine(
                            vertices[i].X, vertices[i].Y,
                            vertices[i + 1].X, vertices[i + 1].Y));
                    }
                    // Uzavrieť polyline, ak posledný bod != prvý
                    if (vertices.Count > 2 && (vertices[0] != vertices[^1]))
                    {
                        localEdgeLines.Add(new EdgeLine(
                            vertices[^1].X, vertices[^1].Y,
                            vertices[0].X, vertices[0].Y));
                    }
                }
            }

            // Bézier outline pieces use the same pts and xy form as polygons. Any count other than
            // four points is dropped.
            foreach (var node in AstWalker.FindNodes(astRoot, "gr_curve"))
            {
                if (!IsEdgeCuts(node)) continue;

                var pts = Child(node, "pts");
                if (pts != null)
                {
                    var vertices = new List<(double X, double Y)>();
                    foreach (var item in pts)
                    {
                        if (item is List<object> xy
                            && xy.Count >= 3
                            && xy[0]?.ToString() == "xy")
                        {
                            vertices.Add((
                                Convert.ToDouble(xy[1]),
                                Convert.ToDouble(xy[2])
                            ));
                        }
                    }

                    // Bézier curve MUST have exactly 4 control points
                    if (vertices.Count == 4)
                    {
                        // The same vertices list goes into the EdgeCurve and into
                        // localCurvePoints, which the bounds step reads. Both are added together
                        // and only after validation, so the two lists stay aligned.
                        var curve = new EdgeCurve(vertices);

                        // VALIDÁCIA
                        if (BezierValidator.IsValidEdgeCurve(curve))
                        {
                            // BezierValidator rejects curves whose ends coincide or whose control
                            // points span almost no length. These curves are dropped without any
                            // message.
                            localEdgeCurves.Add(curve);
                            localCurvePoints.Add(vertices);
                        }
                    }
                }
            }

            // 6.c) gr_circle on Edge.Cuts → EdgeCircle
            foreach (var node in AstWalker.FindNodes(astRoot, "gr_circle"))
            {
                if (!IsEdgeCuts(node)) continue;

                var center = Child(node, "center");
                var end = Child(node, "end"); // KiCad gives the center and a point on the perimeter
                if (center != null && end != null)
                {
                    // Example: centre (10, 10) and end (13, 14) give radius 5. The circle then
                    // widens the bounds to 5..15 on both axes.
                    double cx = Convert.ToDouble(center[1]);
                    double cy = Convert.ToDouble(center[2]);
                    double ex = Convert.ToDouble(end[1]);
                    double ey = Convert.ToDouble(end[2]);

                    // Radius from center to end
                    double radius = Math.Sqrt((ex - cx) * (ex - cx) + (ey - cy) * (ey - cy));

                    // Add to list
                    localEdgeCircles.Add(new EdgeCircle(cx, cy, radius));
                }
            }

            // 7) reject footprint-based Edge.Cuts early
            var fpEdgeCuts = new List<string>();

            // The tag is recorded once for each footprint node on Edge.Cuts. Repeats are intended,
            // because the message reports counts per tag.
            foreach (var tag in new[]
                     { "fp_line", "fp_arc", "fp_rect", "fp_circle", "fp_curve", "fp_poly" })
            {
                foreach (var node in AstWalker.FindNodes(astRoot, tag))
                {
                    // Unlike IsEdgeCuts, a layer child shorter than two elements is skipped here
                    // instead of read.
                    var layer = Child(node, "layer");
                    if (layer == null || layer.Count < 2)
                        continue;

                    var name = layer[1]?.ToString()?.Trim('"');
                    if (name == "Edge.Cuts")
                        fpEdgeCuts.Add(tag);
                }
            }
            // Collect footprint Edge.Cuts occurrences
            if (fpEdgeCuts.Count > 0)
            {
                // Grouping by tag yields one line per fp_* kind, such as "fp_line: 3".
                var details = fpEdgeCuts
                    .GroupBy(x => x)
                    .Select(g => $"{g.Key}: {g.Count()}")
                    .ToList();

                var message = new StringBuilder();

                message.AppendLine("BraleTia cannot import this PCB outline (Edge.Cuts).");
                message.AppendLine();
                message.AppendLine("Reason:");
                message.AppendLine("The file contains Edge.Cuts geometry defined inside footprints (fp_* objects).");
                message.AppendLine();
                message.AppendLine("BraleTia expects the board outline to be drawn as PCB graphics");
                message.AppendLine("(gr_line / gr_arc / gr_rect / ...) on the Edge.Cuts layer.");
                message.AppendLine();
                message.AppendLine("Detected footprint Edge.Cuts objects:");
                foreach (var d in details)
                    message.AppendLine($"  • {d}");
                message.AppendLine();
                message.AppendLine("Why this cannot be processed?");
                message.AppendLine("Footprint Edge.Cuts items are stored in local footprint coordinates.");
                message.AppendLine("They require transformation by footprint position, rotation, and mirroring.");
                message.AppendLine("In addition, some designs use footprint Edge.Cuts for connector fingers,");
                message.AppendLine("slots, or panel features, which can result in ambiguous or invalid board outlines.");
                message.AppendLine();
                message.AppendLine("How to resolve this in KiCad");
                message.AppendLine("1) Open the PCB Editor.");
                message.AppendLine("2) Redraw or import the board outline as graphics on the Edge.Cuts layer.");
                message.AppendLine("3) Ensure the outline appears as gr_* objects in the .kicad_pcb file.");
                message.AppendLine();
                message.AppendLine("After correcting the outline, re-save the PCB and import again.");

                // The warning box blocks until it is closed. The exception then ends the import,
                // so the caller gets no partial model.
                MessageBox.Show(
                    message.ToString(),
                    "Unsupported Edge.Cuts layout",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );

                throw new InvalidOperationException(
                    "Unsupported Edge.Cuts layout: footprint Edge.Cuts (fp_*) detected."
                );
            }

            // This runs after the footprint check, so a board whose outline exists only inside
            // footprints gets the detailed message instead of this one.
            if (localEdgeLines.Count == 0
                                    && localEdgeArcs.Count == 0
                                    && localEdgeCurves.Count == 0
                                    && localEdgeCircles.Count == 0)
            {
                throw new InvalidOperationException("No Edge.Cuts found – cannot determine board size.");
            }

            // Calculate square border dimensions
            double minX = double.MaxValue, minY = double.MaxValue;
            // Starting at the extremes lets the first point set each bound. The check above
            // guarantees at least one outline shape, so no bound stays at these values. Pads,
            // tracks and zones do not affect the bounds.
            double maxX = double.MinValue, maxY = double.MinValue;

            // The bounds use line endpoints, then arc start, mid and end points, then circle
            // extents, then curve extents.
            foreach (var edge in localEdgeLines)
            {
                minX = Math.Min(minX, Math.Min(edge.X1, edge.X2));
                minY = Math.Min(minY, Math.Min(edge.Y1, edge.Y2));
                maxX = Math.Max(maxX, Math.Max(edge.X1, edge.X2));
                maxY = Math.Max(maxY, Math.Max(edge.Y1, edge.Y2));
            }

            // Accept min/max from arcs
            foreach (var arc in localEdgeArcs)
            {
                minX = Math.Min(minX, Math.Min(arc.SX, Math.Min(arc.MX, arc.EX)));
                minY = Math.Min(minY, Math.Min(arc.SY, Math.Min(arc.MY, arc.EY)));
                maxX = Math.Max(maxX, Math.Max(arc.SX, Math.Max(arc.MX, arc.EX)));
                maxY = Math.Max(maxY, Math.Max(arc.SY, Math.Max(arc.MY, arc.EY)));
            }

            // Accept min/max from circles
            foreach (var c in localEdgeCircles)
            {
                // A circle adds its full enclosing square of side 2 × radius.
                minX = Math.Min(minX, c.CX - c.Radius);
                minY = Math.Min(minY, c.CY - c.Radius);
                maxX = Math.Max(maxX, c.CX + c.Radius);
                maxY = Math.Max(maxY, c.CY + c.Radius);
            }

            // Accept min/max from curves
            foreach (var cp in localCurvePoints)
            {
                // The X and Y extremes of a Bézier are found separately, because each axis is its
                // own cubic in t.
                CurveExtent(cp[0].X, cp[1].X, cp[2].X, cp[3].X, ref minX, ref maxX);
                CurveExtent(cp[0].Y, cp[1].Y, cp[2].Y, cp[3].Y, ref minY, ref maxY);
            }

            // 8) Zones (zone) – len vonkajšie medené vrstvy
            foreach (var zoneNode in AstWalker.FindNodes(astRoot, "zone"))
            {
                // Net, name, uuid and outline are read once and shared by all layers of the zone.
                // Each Zone gets its own copy of the outline through ToList.
                var zoneLayers = ParseZoneLayers(zoneNode);
                var zoneNet = Child(zoneNode, "net")?[1]?.ToString()?.Trim('"') ?? "";
                var zoneNetName = Child(zoneNode, "net_name")?[1]?.ToString()?.Trim('"') ?? "";
                var zoneUuid = Child(zoneNode, "uuid")?[1]?.ToString()?.Trim('"') ?? "";
                var outline = ParsePts(Child(zoneNode, "polygon"));

                foreach (var zoneLayer in zoneLayers)
                {
                    // Only outer copper layers become zones. A zone on F.Cu and In1.Cu yields just
                    // one Zone.
                    if (zoneLayer != "F.Cu" && zoneLayer != "B.Cu")
                        continue;

                    var zone = new Zone
                    {
                        Net = zoneNet,
                        NetName = zoneNetName,
                        Layer = zoneLayer,
                        Uuid = zoneUuid,
                        Polygon = outline.ToList()
                    };

                    foreach (var filled in Children(zoneNode, "filled_polygon"))
                    {
                        // A filled polygon with no layer tag is attached to every outer layer of
                        // its zone, and one tagged with another layer is skipped. Filled polygons
                        // with no points are dropped.
                        var filledLayer = Child(filled, "layer")?[1]?.ToString()?.Trim('"') ?? "";
                        if (!string.IsNullOrWhiteSpace(filledLayer) && filledLayer != zoneLayer)
                            continue;

                        var filledPts = ParsePts(filled);
                        if (filledPts.Count > 0)
                            zone.FilledPolygons.Add(filledPts);
                    }

                    localZones.Add(zone);
                }
            }

            return new BoardViewModel(
                (float)minX,
                (float)minY,
                (float)maxX,
                (float)maxY,
                boardThickness,
                localPads,
                mech,
                viaHoles,
                localVias,
                localEdgeLines,
                localEdgeArcs,
                localEdgeCurves,
                localEdgeCircles,
                localSegments,
                localArcSegments,
                localZones);
        }

        /// <summary>
        /// Returns the first direct sub-list whose head equals tag, or null. Deeper descendants are
        /// not searched, and a head that is not a string never matches.
        /// </summary>
        private static List<object>? Child(List<object> node, string tag)
        {
            foreach (var child in node)
            {
                if (child is List<object> lst && lst.Count > 0)
                {
                    var head = lst[0] as string;
                    if (head != null && head == tag)
                        return lst;
                }
            }
            return null;
        }

        /// <summary>
        /// Widens [min, max] to cover one coordinate of a cubic Bézier for t in [0, 1]. The
        /// endpoints p0 and p3 are always included. Interior extremes lie where the derivative,
        /// proportional to a·t² + b·t + c, is zero.
        /// </summary>
        private static void CurveExtent(double p0, double p1, double p2, double p3, ref double min, ref double max)
        {
            min = Math.Min(min, Math.Min(p0, p3));
            max = Math.Max(max, Math.Max(p0, p3));
            double a = -p0 + 3 * p1 - 3 * p2 + p3;
            double b = 2 * (p0 - 2 * p1 + p2);
            double c = p1 - p0;
            var roots = new List<double>();
            // With a = 0 the derivative is linear and has one root. If b is also 0 the derivative
            // is constant, and there is no interior extreme.
            if (a == 0)
            {
                // Example: 0, 1, 1, 0 gives a = 0, b = −2 and c = 1, so t = 0.5. Then v = 0.375 +
                // 0.375 = 0.75, which raises max above the endpoints' 0.
                if (b != 0) roots.Add(-c / b);
            }
            else
            {
                // A negative discriminant means the derivative has no real zero, so the coordinate
                // is monotonic and the endpoints are enough.
                double d = b * b - 4 * a * c;
                if (d >= 0)
                {
                    double s = Math.Sqrt(d);
                    roots.Add((-b + s) / (2 * a));
                    roots.Add((-b - s) / (2 * a));
                }
            }
            foreach (var t in roots)
            {
                // Roots outside the open interval (0, 1) lie off the drawn curve, and t = 0 or 1
                // is already covered by the endpoints.
                if (t <= 0 || t >= 1) continue;
                double mt = 1 - t;
                double v = mt * mt * mt * p0 + 3 * mt * mt * t * p1 + 3 * mt * t * t * p2 + t * t * t * p3;
                min = Math.Min(min, v);
                max = Math.Max(max, v);
            }
        }

        /// <summary>
        /// Uses the same match rule as Child but collects every direct match in document order, for
        /// tags that repeat, such as filled_polygon.
        /// </summary>
        private static List<List<object>> Children(List<object> node, string tag)
        {
            var result = new List<List<object>>();

            foreach (var child in node)
            {
                if (child is List<object> lst && lst.Count > 0)
                {
                    var head = lst[0] as string;
                    if (head != null && head == tag)
                        result.Add(lst);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns an empty list when the node or its pts child is missing, so callers test Count
        /// instead of null. Coordinates are narrowed to float.
        /// </summary>
        private static List<Vector2> ParsePts(List<object>? parentNode)
        {
            var pts = new List<Vector2>();
            if (parentNode == null) return pts;

            var ptsNode = Child(parentNode, "pts");
            if (ptsNode == null) return pts;

            foreach (var item in ptsNode)
            {
                if (item is List<object> xy && xy.Count >= 3 && xy[0]?.ToString() == "xy")
                {
                    float x = System.Convert.ToSingle(xy[1]);
                    float y = System.Convert.ToSingle(xy[2]);
                    pts.Add(new Vector2(x, y));
                }
            }

            return pts;
        }

        /// <summary>
        /// A single layer child takes precedence and ends the search. Otherwise every non-blank
        /// entry after the layers tag is returned with its quotes trimmed. A zone with neither
        /// yields an empty list and so no Zone objects.
        /// </summary>
        private static List<string> ParseZoneLayers(List<object> zoneNode)
        {
            var layers = new List<string>();
            var singleLayerNode = Child(zoneNode, "layer");
            if (singleLayerNode != null && singleLayerNode.Count >= 2)
            {
                layers.Add(singleLayerNode[1].ToString()!.Trim('"'));
                return layers;
            }

            var layersNode = Child(zoneNode, "layers");
            if (layersNode != null)
            {
                for (var i = 1; i < layersNode.Count; i++)
                {
                    var layer = layersNode[i]?.ToString()?.Trim('"');
                    if (!string.IsNullOrWhiteSpace(layer))
                        layers.Add(layer);
                }
            }

            return layers;
        }
    }
}
