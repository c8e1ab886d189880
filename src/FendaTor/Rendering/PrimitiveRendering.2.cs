/*
 * Draws a circuit-board view onto a GDI+ Graphics surface: copper traces, arcs, zones and merged
 * copper, vias, pads, drill holes, silkscreen, open edge-cut diagnostics, and previews of
 * solder-mask, silkscreen and clearing toolpaths. Every method maps world coordinates through
 * ToScreenX and ToScreenY, which apply the RenderState scale and offset and negate Y. Because of
 * that flip, arc and text angles are negated before they reach GDI+. Layer filtering is driven by
 * LayerDisplayMode and the layer strings "F.Cu" (painted with the top colours) and "B.Cu" (bottom
 * colours); where both sides are painted, bottom goes first so top lies over it. The class holds
 * no fields; the pens, brushes, paths and fonts it creates are disposed with using, and methods
 * that change Graphics settings set them back before returning.
 */
using FendaTor.ViewModel;
using FendaTor.Geometry;
using System.Drawing;
using System;
using System.Collections.Generic;
using System.Linq;
using FendaTor.Regions;
using FendaTor.Geometry.Silkscreen;
using FendaTor.Cam.Toolpaths;
using FendaTor.Core.Settings;
using System.Drawing.Drawing2D;

namespace FendaTor.Rendering;

/// <summary>
/// With no fields, one instance can draw any board; the Graphics, the model and the RenderState
/// passed to each call carry all context, and calls are independent of each other.
/// </summary>
public sealed class PrimitiveRendering
{
    /// <summary>
    /// Draws nothing unless the topology state is Open. It strokes each unconnected edge primitive
    /// with a thick, round-capped, semi-opaque orange pen, then marks each open endpoint with a
    /// translucent yellow halo under a red dot with a white ring. The endpoint markers are sized in
    /// screen pixels rather than world units, so they stay the same size at every zoom level.
    /// </summary>
    public void RenderOpenEdgeCutTopology(Graphics g, EdgeCutTopologyResult topology, RenderState rs)
    {
        if (topology.State != EdgeCutTopologyState.Open)
        {
            return;
        }

        // The caller's smoothing mode is saved here and put back at the end, so antialiasing is
        // switched on only for these diagnostics.
        SmoothingMode oldSmoothing = g.SmoothingMode;
        g.SmoothingMode = SmoothingMode.AntiAlias;

        using var openPen = new Pen(Color.FromArgb(235, 255, 110, 0), 4.5f)
        {
            StartCap = LineCap.Round,
            EndCap = LineCap.Round,
            LineJoin = LineJoin.Round
        };

        foreach (IEdgePrimitive primitive in topology.UnconnectedPrimitives)
        {
            DrawOpenEdgePrimitive(g, primitive, openPen, rs);
        }

        using var endpointGlowBrush = new SolidBrush(Color.FromArgb(105, 255, 255, 0));
        using var endpointBrush = new SolidBrush(Color.Red);
        using var endpointPen = new Pen(Color.White, 1.5f);

        // Marker rectangles are centred on the mapped endpoint: for an endpoint at screen (300,
        // 200) the halo spans 280–320 on both axes and the red dot spans 290–310.
        foreach ((double x, double y) in topology.OpenEndpoints)
        {
            float sx = ToScreenX(x, rs);
            float sy = ToScreenY(y, rs);

            g.FillEllipse(endpointGlowBrush, sx - 20f, sy - 20f, 40f, 40f);
            g.FillEllipse(endpointBrush, sx - 10f, sy - 10f, 20f, 20f);
            g.DrawEllipse(endpointPen, sx - 10f, sy - 10f, 20f, 20f);
        }

        g.SmoothingMode = oldSmoothing;
    }

    /// <summary>
    /// Maps one edge primitive to screen space and strokes it with the caller's pen. A curve is
    /// drawn only when it has exactly four control points (one cubic Bezier), and a circle only
    /// when its radius is positive. Any other primitive type, or a curve or circle that fails these
    /// guards, matches no case and is not drawn at all.
    /// </summary>
    private void DrawOpenEdgePrimitive(Graphics g, IEdgePrimitive primitive, Pen pen, RenderState rs)
    {
        switch (primitive)
        {
            case EdgeLine line:
                g.DrawLine(
                    pen,
                    ToScreenX(line.X1, rs),
                    ToScreenY(line.Y1, rs),
                    ToScreenX(line.X2, rs),
                    ToScreenY(line.Y2, rs));
                break;

            case EdgeArc arc:
                // Both angles are negated because screen Y runs downward: a world arc starting at
                // 30° and sweeping +90° is passed as start −30°, sweep −90°.
                GdiGeometryDrawing.DrawArc(
                    g,
                    pen,
                    ToScreenX(arc.CX, rs),
                    ToScreenY(arc.CY, rs),
                    (float)(arc.Radius * rs.Scale),
                    (float)-arc.StartAngleDeg,
                    (float)-arc.SweepAngleDeg);
                break;

            case EdgeCurve curve when curve.Points.Count == 4:
                {
                    PointF[] points = curve.Points
                        .Select(point => new PointF(
                            ToScreenX(point.X, rs),
                            ToScreenY(point.Y, rs)))
                        .ToArray();

                    g.DrawBezier(pen, points[0], points[1], points[2], points[3]);
                    break;
                }

            case EdgeCircle circle when circle.Radius > 0.0:
                {
                    float radius = (float)(circle.Radius * rs.Scale);
                    float cx = ToScreenX(circle.CX, rs);
                    float cy = ToScreenY(circle.CY, rs);

                    g.DrawEllipse(
                        pen,
                        cx - radius,
                        cy - radius,
                        radius * 2f,
                        radius * 2f);
                    break;
                }
        }
    }

    /// <summary>
    /// TopOnly paints only "F.Cu" traces and BottomOnly only "B.Cu". All, or any other mode value,
    /// takes the default branch and paints both layers.
    /// </summary>
    public void RenderSegments(Graphics g, BoardViewModel model, RenderState rs, LayerDisplayMode mode)
    {
        switch (mode)
        {
            case LayerDisplayMode.TopOnly:
                RenderSegmentsByLayer(g, model, rs, "F.Cu", mode);
                break;

            case LayerDisplayMode.BottomOnly:
                RenderSegmentsByLayer(g, model, rs, "B.Cu", mode);
                break;

            default:
                // Paint bottom first, then top on top of it.
                RenderSegmentsByLayer(g, model, rs, "B.Cu", mode);
                RenderSegmentsByLayer(g, model, rs, "F.Cu", mode);
                break;
        }
    }

    /// <summary>
    /// Walks the whole segment list for every call, so the both-layers case scans it twice. The
    /// layer test is an exact, case-sensitive string match, unlike the case-insensitive match
    /// RenderZones uses. A fresh round-capped pen is built per segment because each one can have
    /// its own width.
    /// </summary>
    private void RenderSegmentsByLayer(Graphics g, BoardViewModel model, RenderState rs, string targetLayer, LayerDisplayMode mode)
    {
        foreach (Segment s in model.Segments)
        {
            if (s.Layer != targetLayer)
                continue;

            // The Color.Empty fallback skips any layer other than the two copper sides. The check
            // below also skips a side whose RenderState copper colour is itself Color.Empty.
            Color stroke = s.Layer switch
            {
                "F.Cu" => rs.TopCopper,
                "B.Cu" => rs.BottomCopper,
                _ => Color.Empty
            };

            if (stroke == Color.Empty)
                continue;

            // The width is converted to pixels and clamped to at least 1 px, so traces thinner
            // than a pixel at the current zoom still show.
            float w = RenderCoordinateHelper.WorldToScreen(s.Width, rs.Scale);
            w = Math.Max(w, 1f);

            using Pen p = new Pen(ApplyLayerAlpha(stroke, s.Layer, mode), w)
            {
                StartCap = LineCap.Round,
                EndCap = LineCap.Round,
                LineJoin = LineJoin.Round
            };

            g.DrawLine(p,
                ToScreenX(s.Start.X, rs), ToScreenY(s.Start.Y, rs),
                ToScreenX(s.End.X, rs), ToScreenY(s.End.Y, rs));
        }
    }

    /// <summary>
    /// Unlike RenderSegments, every mode paints both copper layers here. The selected side is drawn
    /// second so it lies on top. In TopOnly or BottomOnly, ApplyLayerAlpha sets the other side's
    /// alpha to 220. For example, in BottomOnly the "F.Cu" arcs are painted at alpha 220 first,
    /// then the "B.Cu" arcs at their full colour.
    /// </summary>
    public void RenderArcSegments(Graphics g, BoardViewModel model, RenderState rs, LayerDisplayMode mode)
    {
        switch (mode)
        {
            case LayerDisplayMode.TopOnly:
                RenderArcSegmentsByLayer(g, model, rs, "B.Cu", mode);
                RenderArcSegmentsByLayer(g, model, rs, "F.Cu", mode);
                break;

            case LayerDisplayMode.BottomOnly:
                RenderArcSegmentsByLayer(g, model, rs, "F.Cu", mode);
                RenderArcSegmentsByLayer(g, model, rs, "B.Cu", mode);
                break;

            default:
                RenderArcSegmentsByLayer(g, model, rs, "B.Cu", mode);
                RenderArcSegmentsByLayer(g, model, rs, "F.Cu", mode);
                break;
        }
    }

    /// <summary>
    /// Public, so callers can draw a single copper layer. Arcs on other layers, or whose layer
    /// colour resolves to Color.Empty, are skipped.
    /// </summary>
    public void RenderArcSegmentsByLayer(Graphics g, BoardViewModel model, RenderState rs, string targetLayer, LayerDisplayMode mode)
    {
        foreach (ArcSegment arc in model.ArcSegments)
        {
            if (arc.Layer != targetLayer)
                continue;

            Color stroke = arc.Layer switch
            {
                "F.Cu" => rs.TopCopper,
                "B.Cu" => rs.BottomCopper,
                _ => Color.Empty
            };

            if (stroke == Color.Empty)
                continue;

            Color visibleColor = ApplyLayerAlpha(stroke, arc.Layer, mode);

            // Width is the world width times rs.Scale directly, then clamped to at least 1 px;
            // e.g. 0.05 at scale 10 gives 0.5, which becomes 1.
            float width = arc.Width * rs.Scale;
            width = Math.Max(width, 1f);

            using Pen pen = new Pen(visibleColor, width)
            {
                StartCap = LineCap.Round,
                EndCap = LineCap.Round,
                LineJoin = LineJoin.Round
            };

            float cx = ToScreenX(arc.CX, rs);
            float cy = ToScreenY(arc.CY, rs);
            // The radius is scaled by rs.Scale, and the angles are negated below for the Y flip,
            // matching how edge and silkscreen arcs are drawn.
            float radius = (float)(arc.Radius * rs.Scale);

            float startAngle = (float)-arc.StartAngleDeg;
            float sweepAngle = (float)-arc.SweepAngleDeg;

            GdiGeometryDrawing.DrawArc(g, pen, cx, cy, radius, startAngle, sweepAngle);
        }
    }

    /// <summary>
    /// Returns at once when no merged copper exists. TopOnly selects the Top surfaces; every other
    /// mode, All included, selects Bottom. Each surface gets a translucent fill (alpha 90) and a 2
    /// px opaque outline, red for top and blue otherwise.
    /// </summary>
    public void RenderMergedCopper(Graphics g, RenderState rs, LayerDisplayMode mode, CopperSurfaceSet? mergedCopper)
    {
        if (mergedCopper == null)
        {
            return;
        }

        // Choose which side we’re updating / drawing.
        List<CopperSurface> layer =
            mode == LayerDisplayMode.TopOnly
                ? mergedCopper.Top
                : mergedCopper.Bottom;

        Color fill = mode == LayerDisplayMode.TopOnly
            ? Color.FromArgb(90, Color.Red)
            : Color.FromArgb(90, Color.Blue);

        Color outline = mode == LayerDisplayMode.TopOnly ? Color.Red : Color.Blue;

        using var fillBrush = new SolidBrush(fill);
        using var outlinePen = new Pen(outline, 2f);

        foreach (CopperSurface surface in layer)
        {
            // An outline needs at least three points to enclose an area; shorter or null outlines
            // are skipped, and hole rings below three points are skipped in the loop below.
            if (surface.Outline == null || surface.Outline.Count < 3)
                continue;

            // ---- Build path: outline + holes ----
            using var path = new GraphicsPath(FillMode.Alternate);

            PointF[] outPts = surface.Outline
                .Select(p => new PointF(ToScreenX(p.Item1, rs), ToScreenY(p.Item2, rs)))
                .ToArray();

            // Each hole ring is added as its own polygon in the same path. Under the Alternate
            // fill rule, an area inside both the outline and a hole is crossed twice and stays
            // unpainted, so holes show through whichever way their points wind.
            path.AddPolygon(outPts);

            foreach (var holeRing in surface.Holes)
            {
                if (holeRing.Count < 3) continue;

                PointF[] holePts = holeRing
                    .Select(p => new PointF(ToScreenX(p.Item1, rs), ToScreenY(p.Item2, rs)))
                    .ToArray();

                path.AddPolygon(holePts);
            }

            g.FillPath(fillBrush, path);
            // The outline is drawn around the hole rings as well, because they belong to the same
            // path.
            g.DrawPath(outlinePen, path);
        }
    }

    /// <summary>
    /// Zone layers are matched case-insensitively, and zones on any other layer are skipped. In All
    /// mode both sides are painted in model order, with no bottom-first pass. A brush is made per
    /// zone from the top or bottom zone colour.
    /// </summary>
    public void RenderZones(Graphics g, BoardViewModel model, RenderState rs, LayerDisplayMode mode)
    {
        foreach (Zone zone in model.Zones)
        {
            bool isTop = string.Equals(zone.Layer, "F.Cu", StringComparison.OrdinalIgnoreCase);
            bool isBottom = string.Equals(zone.Layer, "B.Cu", StringComparison.OrdinalIgnoreCase);

            if (!isTop && !isBottom)
                continue;

            if (mode == LayerDisplayMode.TopOnly && !isTop)
                continue;

            if (mode == LayerDisplayMode.BottomOnly && !isBottom)
                continue;

            using var brush = new SolidBrush(isTop ? rs.TopZone : rs.BottomZone);

            foreach (List<System.Numerics.Vector2> poly in zone.FilledPolygons)
            {
                // Rings with fewer than three points cannot be filled and are skipped.
                if (poly.Count < 3)
                    continue;

                PointF[] pts = poly
                    .Select(point => new PointF(
                        ToScreenX(point.X, rs),
                        ToScreenY(point.Y, rs)))
                    .ToArray();

                // Winding fill keeps areas where a filled polygon overlaps itself painted;
                // Alternate would leave those areas empty.
                g.FillPolygon(brush, pts, FillMode.Winding);
            }
        }
    }

    /// <summary>
    /// Paints each via as a solid copper disk at least 1.5 px across, with no drill hole and no
    /// layer filtering.
    /// </summary>
    public void RenderVias(Graphics g, BoardViewModel model, RenderState rs)
    {
        using var brush = new SolidBrush(rs.ViaCopper);

        foreach (Via v in model.Vias)
        {
            float cx = ToScreenX(v.X, rs);
            float cy = ToScreenY(v.Y, rs);

            // Via copper diameter
            float d = RenderCoordinateHelper.WorldToScreen((float)v.Size, rs.Scale);
            d = Math.Max(d, 1.5f);
            float r = d / 2f;

            g.FillEllipse(brush, cx - r, cy - r, d, d);
        }
    }

    /// <summary>
    /// Paints every via annulus first, then every drill hole over them in a second pass, so a hole
    /// is never covered by a neighbouring via's copper. Vias with Drill ≤ 0 get no hole, and drill
    /// diameters are clamped to at least 1 px.
    /// </summary>
    public void RenderViasOld(Graphics g, BoardViewModel model, RenderState rs)
    {
        // Copper annulus
        using (var brush = new SolidBrush(rs.ViaCopper))
        {
            foreach (Via v in model.Vias)
            {
                float cx = ToScreenX(v.X, rs);
                float cy = ToScreenY(v.Y, rs);

                // Via copper diameter
                float d = RenderCoordinateHelper.WorldToScreen((float)v.Size, rs.Scale);
                d = Math.Max(d, 1.5f);
                float r = d / 2f;

                g.FillEllipse(brush, cx - r, cy - r, d, d);
            }
        }

        // Drill hole
        using (var brush = new SolidBrush(rs.DrillHole))
        {
            foreach (Via v in model.Vias)
            {
                if (v.Drill <= 0)
                    continue;

                float cx = ToScreenX(v.X, rs);
                float cy = ToScreenY(v.Y, rs);

                float drillDiameter = RenderCoordinateHelper.WorldToScreen((float)v.Drill, rs.Scale);
                drillDiameter = Math.Max(drillDiameter, 1f);

                PadShapeFill.FillDrillHole(g, brush, cx, cy, drillDiameter);
            }
        }
    }

    /// <summary>
    /// A pad whose layer is "*.Cu" (in any letter case), or whose layer string contains both "F.Cu"
    /// and "B.Cu", is treated as through-hole and drawn in every mode. Otherwise TopOnly needs the
    /// layer to be exactly "F.Cu" and BottomOnly exactly "B.Cu"; All draws every pad. A drill value
    /// alone does not mark a pad as through-hole here, and no drill holes are drawn by this method.
    /// </summary>
    public void RenderPads(Graphics g, BoardViewModel model, RenderState rs, LayerDisplayMode layerMode)
    {
        foreach (Pad p in model.Pads)
        {
            // Through-hole pads (*.Cu) or pads on the current layer
            if (string.Equals(p.Layer, "*.Cu", StringComparison.OrdinalIgnoreCase) || (p.Layer.Contains("F.Cu") && p.Layer.Contains("B.Cu")))
            {
                // Through-hole pads should show on both sides
            }
            else if (layerMode == LayerDisplayMode.TopOnly && p.Layer != "F.Cu")
            {
                continue;
            }
            else if (layerMode == LayerDisplayMode.BottomOnly && p.Layer != "B.Cu")
            {
                continue;
            }

            // The brush is created per pad and disposed at the end of each iteration.
            using var brush = new SolidBrush(rs.PadCopper);

            float cx = ToScreenX(p.X, rs);
            float cy = ToScreenY(p.Y, rs);

            float w = RenderCoordinateHelper.WorldToScreen((float)p.SizeX, rs.Scale);
            float h = RenderCoordinateHelper.WorldToScreen((float)p.SizeY, rs.Scale);

            // Minimum visually sensible size so tiny pads don't disappear
            w = Math.Max(w, 1.5f);
            h = Math.Max(h, 1.5f);

            // --- Draw pad shape ---
            switch (p.Shape)
            {
                // A circle uses only the X size; SizeY is ignored, so the pad is always round.
                case PadShape.Circle:
                    {
                        float radius = w / 2f;
                        g.FillEllipse(brush, cx - radius, cy - radius, w, w);
                        break;
                    }
                case PadShape.Oval:
                    {
                        float ow = w;
                        float oh = h;

                        // Normalises any angle into [0, 360) before testing: −90 gives (−90 + 360)
                        // % 360 = 270, and 450 gives 90. Only quarter turns within 0.01° of 90 or
                        // 270 swap the width and height. Other angles pass the oval on without
                        // rotating it.
                        double r = (p.RotationDeg % 360.0 + 360.0) % 360.0;
                        if (Math.Abs(r - 90.0) < 0.01 || Math.Abs(r - 270.0) < 0.01)
                        {
                            // Swap dimensions for 90 and 270 degree rotation
                            (ow, oh) = (oh, ow);
                        }

                        PadShapeFill.FillOvalPad(g, brush, cx, cy, ow, oh);
                        break;
                    }
                case PadShape.Rect:
                    {
                        using var path = new GraphicsPath();
                        // The rectangle is built centred on the origin, so the rotation pivots on
                        // the pad centre. The translation afterwards moves it to the pad's screen
                        // position. Rotations within 0.01° of zero are skipped.
                        path.AddRectangle(new RectangleF(-w / 2f, -h / 2f, w, h));

                        if (Math.Abs(p.RotationDeg) > 0.01)
                        {
                            using var rotMatrix = new Matrix();
                            rotMatrix.Rotate((float)p.RotationDeg);
                            path.Transform(rotMatrix);
                        }

                        using var transMatrix = new Matrix();
                        transMatrix.Translate(cx, cy);
                        path.Transform(transMatrix);
                        g.FillPath(brush, path);
                        break;
                    }
                case PadShape.RoundRect:
                    {
                        // The corner radius is the ratio times the shorter screen side: a ratio of
                        // 0.25 on a 20 × 10 px pad gives 2.5 px.
                        float cornerRadius = (float)p.RoundRectRatio * Math.Min(w, h);
                        PadShapeFill.FillRoundRectPad(g, brush, cx, cy, w, h, cornerRadius, (float)p.RotationDeg);
                        break;
                    }
                case PadShape.Trapezoid:
                    {
                        // The trapezoid is built in world coordinates and mapped point by point,
                        // so the 1.5 px minimum size above does not apply to it.
                        List<(double X, double Y)> gerberPoly = PadPolygonBuilder.BuildPadTrapezoid(p);

                        PointF[] screenPoly = new PointF[gerberPoly.Count];
                        for (int i = 0; i < gerberPoly.Count; i++)
                        {
                            screenPoly[i] = new PointF(
                                ToScreenX(gerberPoly[i].X, rs),
                                ToScreenY(gerberPoly[i].Y, rs));
                        }
                        g.FillPolygon(brush, screenPoly);
                        break;
                    }
                // Any other pad shape draws nothing.
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// A pad is painted when it has a drill, its layer is exactly "*.Cu", or it passes the side
    /// filter. The side filter needs layer "F.Cu" in TopOnly and "B.Cu" in BottomOnly, and accepts
    /// every layer in All. A second loop then paints a hole over every pad with Drill &gt; 0 in
    /// every mode, so holes sit on top of all pad copper.
    /// </summary>
    public void RenderPadsOld(Graphics g, BoardViewModel model, RenderState rs, LayerDisplayMode layerMode)
    {
        foreach (Pad p in model.Pads)
        {
            // Through-hole pads (*.Cu or have drill) or pads on current layer
            if (p.Drill > 0 || p.Layer == "*.Cu" ||
                ((layerMode != LayerDisplayMode.TopOnly || p.Layer == "F.Cu") &&
                 (layerMode != LayerDisplayMode.BottomOnly || p.Layer == "B.Cu")))
            {
                using var brush = new SolidBrush(rs.PadCopper);

                float cx = ToScreenX(p.X, rs);
                float cy = ToScreenY(p.Y, rs);

                float w = RenderCoordinateHelper.WorldToScreen((float)p.SizeX, rs.Scale);
                float h = RenderCoordinateHelper.WorldToScreen((float)p.SizeY, rs.Scale);

                // Minimum visually sensible size so tiny pads don't disappear
                w = Math.Max(w, 1.5f);
                h = Math.Max(h, 1.5f);

                // --- Draw pad shape ---
                switch (p.Shape)
                {
                    case PadShape.Circle:
                        {
                            float radius = w / 2f;
                            g.FillEllipse(brush, cx - radius, cy - radius, w, w);
                            break;
                        }
                    case PadShape.Oval:
                        {
                            float ow = w;
                            float oh = h;

                            double r = (p.RotationDeg % 360.0 + 360.0) % 360.0;
                            if (Math.Abs(r - 90.0) < 0.01 || Math.Abs(r - 270.0) < 0.01)
                            {
                                // Swap dimensions for 90 and 270 degree rotation
                                (ow, oh) = (oh, ow);
                            }

                            PadShapeFill.FillOvalPad(g, brush, cx, cy, ow, oh);
                            break;
                        }
                    case PadShape.Rect:
                        {
                            using var path = new GraphicsPath();
                            path.AddRectangle(new RectangleF(-w / 2f, -h / 2f, w, h));

                            if (Math.Abs(p.RotationDeg) > 0.01)
                            {
                                using var rotMatrix = new Matrix();
                                rotMatrix.Rotate((float)p.RotationDeg);
                                path.Transform(rotMatrix);
                            }

                            using var transMatrix = new Matrix();
                            transMatrix.Translate(cx, cy);
                            path.Transform(transMatrix);
                            g.FillPath(brush, path);
                            break;
                        }
                    case PadShape.RoundRect:
                        {
                            float cornerRadius = (float)p.RoundRectRatio * Math.Min(w, h);
                            PadShapeFill.FillRoundRectPad(g, brush, cx, cy, w, h, cornerRadius, (float)p.RotationDeg);
                            break;
                        }
                    case PadShape.Trapezoid:
                        {
                            List<(double X, double Y)> gerberPoly = PadPolygonBuilder.BuildPadTrapezoid(p);

                            PointF[] screenPoly = new PointF[gerberPoly.Count];
                            for (int i = 0; i < gerberPoly.Count; i++)
                            {
                                screenPoly[i] = new PointF(
                                    ToScreenX(gerberPoly[i].X, rs),
                                    ToScreenY(gerberPoly[i].Y, rs));
                            }
                            g.FillPolygon(brush, screenPoly);
                            break;
                        }
                    default:
                        break;
                }
            }
        }

        // Drill holes (all holes, regardless of side)
        using (var brush = new SolidBrush(rs.DrillHole))
        {
            foreach (Pad p in model.Pads)
            {
                if (p.Drill <= 0)
                    continue;

                float cx = ToScreenX(p.X, rs);
                float cy = ToScreenY(p.Y, rs);

                // Drill diameter in screen pixels
                float drillDiameter = RenderCoordinateHelper.WorldToScreen((float)p.Drill, rs.Scale);

                PadShapeFill.FillDrillHole(g, brush, cx, cy, drillDiameter);
            }
        }
    }

    /// <summary>
    /// When RenderState carries preview drill regions, they replace the regions passed in and text
    /// labels are turned on. ShowDrillsOnly also turns labels on. Holes are filled in the preview
    /// colour when labels are shown and in the drill-hole colour otherwise. No minimum size is
    /// applied to the hole diameter.
    /// </summary>
    public void RenderDrills(Graphics g, IEnumerable<DrillRegion> drillRegions, RenderState rs)
    {
        bool excellonMode = rs.PreviewDrillRegions != null;

        IEnumerable<DrillRegion> regionsToDraw = excellonMode
            ? rs.PreviewDrillRegions!
            : drillRegions;

        bool showText = excellonMode || rs.ShowDrillsOnly;

        using var brush = new SolidBrush(showText ? rs.ExcellonPreview : rs.DrillHole);
        using var textBrush = new SolidBrush(rs.ExcellonText);

        foreach (DrillRegion region in regionsToDraw)
        {
            // Numbering restarts at 1 for each region, so the labels count holes within a region,
            // not across the board.
            int displayIndex = 1;

            foreach (DrillHole hole in region.Holes)
            {
                float cx = ToScreenX(hole.X, rs);
                float cy = ToScreenY(hole.Y, rs);

                float d = RenderCoordinateHelper.WorldToScreen((float)hole.Diameter, rs.Scale);
                float r = d / 2f;

                g.FillEllipse(brush, cx - r, cy - r, d, d);

                if (showText)
                {
                    string text = displayIndex.ToString();
                    // The label is measured with the shared drill font, and half its size is
                    // subtracted so the number is centred on the hole.
                    SizeF size = g.MeasureString(text, RenderCoordinateHelper.drillFont);

                    g.DrawString(
                        text,
                        RenderCoordinateHelper.drillFont,
                        textBrush,
                        cx - size.Width / 2f,
                        cy - size.Height / 2f
                    );
                }

                displayIndex++;
            }
        }
    }

    /// <summary>
    /// TopOnly draws only the front silkscreen and BottomOnly only the back; every other mode draws
    /// back then front, each in its own RenderState colour.
    /// </summary>
    public void RenderSilkscreen(Graphics g, BoardViewModel model, RenderState rs, LayerDisplayMode mode)
    {
        switch (mode)
        {
            case LayerDisplayMode.TopOnly:
                RenderSilkscreenSide(g, model.Silkscreen.Front, rs, rs.TopSilkscreen);
                break;

            case LayerDisplayMode.BottomOnly:
                RenderSilkscreenSide(g, model.Silkscreen.Back, rs, rs.BottomSilkscreen);
                break;

            default:
                // Paint bottom first, then top on top of it.
                RenderSilkscreenSide(g, model.Silkscreen.Back, rs, rs.BottomSilkscreen);
                RenderSilkscreenSide(g, model.Silkscreen.Front, rs, rs.TopSilkscreen);
                break;
        }
    }

    /// <summary>
    /// A null set draws nothing. Top surfaces use a magenta tint and bottom surfaces a cyan tint,
    /// with a translucent fill and a stronger outline. In All mode both sides are drawn, bottom
    /// first, with lower alphas (fill 58, outline 190) than the single-side modes (72 and 210).
    /// </summary>
    public void RenderSilkscreenSurfaces(Graphics g, SilkscreenSurfaceSet surfaces, RenderState rs, LayerDisplayMode mode)
    {
        if (surfaces == null)
        {
            return;
        }

        switch (mode)
        {
            case LayerDisplayMode.TopOnly:
                RenderSilkscreenSurfaceSide(
                    g,
                    surfaces.Top,
                    rs,
                    Color.FromArgb(72, 255, 0, 180),
                    Color.FromArgb(210, 255, 0, 180));
                break;

            case LayerDisplayMode.BottomOnly:
                RenderSilkscreenSurfaceSide(
                    g,
                    surfaces.Bottom,
                    rs,
                    Color.FromArgb(72, 0, 210, 255),
                    Color.FromArgb(210, 0, 210, 255));
                break;

            default:
                RenderSilkscreenSurfaceSide(
                    g,
                    surfaces.Bottom,
                    rs,
                    Color.FromArgb(58, 0, 210, 255),
                    Color.FromArgb(190, 0, 210, 255));
                RenderSilkscreenSurfaceSide(
                    g,
                    surfaces.Top,
                    rs,
                    Color.FromArgb(58, 255, 0, 180),
                    Color.FromArgb(190, 255, 0, 180));
                break;
        }
    }

    /// <summary>
    /// Each surface becomes one Alternate-fill path holding its outline and any hole rings with at
    /// least three points, so the holes stay unpainted. The path is filled and then outlined with a
    /// 1 px pen; outlines under three points skip the surface entirely.
    /// </summary>
    private void RenderSilkscreenSurfaceSide(
        Graphics g,
        IReadOnlyList<SilkscreenSurface> surfaces,
        RenderState rs,
        Color fillColor,
        Color outlineColor)
    {
        using var fillBrush = new SolidBrush(fillColor);
        using var outlinePen = new Pen(outlineColor, 1f);

        foreach (SilkscreenSurface surface in surfaces)
        {
            if (surface.Outline.Count < 3)
            {
                continue;
            }

            using var path = new GraphicsPath(FillMode.Alternate);
            path.AddPolygon(ToScreenPoints(surface.Outline, rs));

            foreach (IReadOnlyList<(double X, double Y)> hole in surface.Holes)
            {
                if (hole.Count >= 3)
                {
                    path.AddPolygon(ToScreenPoints(hole, rs));
                }
            }

            g.FillPath(fillBrush, path);
            g.DrawPath(outlinePen, path);
        }
    }

    /// <summary>
    /// Dispatches each primitive to its drawer by runtime type, all in the one colour passed in. A
    /// primitive of any type not listed matches no case and is skipped.
    /// </summary>
    private void RenderSilkscreenSide(Graphics g, IReadOnlyList<SilkscreenPrimitive> primitives, RenderState rs, Color color)
    {
        foreach (SilkscreenPrimitive primitive in primitives)
        {
            switch (primitive)
            {
                case SilkscreenLine line:
                    DrawSilkscreenLine(g, line, rs, color);
                    break;
                case SilkscreenArc arc:
                    DrawSilkscreenArc(g, arc, rs, color);
                    break;
                case SilkscreenCircle circle:
                    DrawSilkscreenCircle(g, circle, rs, color);
                    break;
                case SilkscreenRectangle rectangle:
                    DrawSilkscreenRectangle(g, rectangle, rs, color);
                    break;
                case SilkscreenPolygon polygon:
                    DrawSilkscreenPolygon(g, polygon, rs, color);
                    break;
                case SilkscreenCurve curve:
                    DrawSilkscreenCurve(g, curve, rs, color);
                    break;
                case SilkscreenText text:
                    DrawSilkscreenText(g, text, rs, color);
                    break;
            }
        }
    }

    private void DrawSilkscreenLine(Graphics g, SilkscreenLine line, RenderState rs, Color color)
    {
        using var pen = CreateSilkscreenPen(color, line.Width, rs);
        g.DrawLine(pen,
            ToScreenX(line.X1, rs), ToScreenY(line.Y1, rs),
            ToScreenX(line.X2, rs), ToScreenY(line.Y2, rs));
    }

    /// <summary>
    /// Angles are negated for the Y flip, as for copper arcs.
    /// </summary>
    private void DrawSilkscreenArc(Graphics g, SilkscreenArc arc, RenderState rs, Color color)
    {
        using var pen = CreateSilkscreenPen(color, arc.Width, rs);
        GdiGeometryDrawing.DrawArc(
            g,
            pen,
            ToScreenX(arc.CX, rs),
            ToScreenY(arc.CY, rs),
            (float)(arc.Radius * rs.Scale),
            (float)-arc.StartAngleDeg,
            (float)-arc.SweepAngleDeg);
    }

    /// <summary>
    /// The radius is scaled but not clamped, so a zero radius gives an empty rectangle. A filled
    /// circle uses a brush; otherwise a pen of the primitive's width outlines it.
    /// </summary>
    private void DrawSilkscreenCircle(Graphics g, SilkscreenCircle circle, RenderState rs, Color color)
    {
        float r = (float)(circle.Radius * rs.Scale);
        float cx = ToScreenX(circle.CX, rs);
        float cy = ToScreenY(circle.CY, rs);

        RectangleF bounds = new RectangleF(cx - r, cy - r, r * 2f, r * 2f);

        if (circle.Filled)
        {
            using var brush = new SolidBrush(color);
            g.FillEllipse(brush, bounds);
        }
        else
        {
            using var pen = CreateSilkscreenPen(color, circle.Width, rs);
            g.DrawEllipse(pen, bounds);
        }
    }

    private void DrawSilkscreenRectangle(Graphics g, SilkscreenRectangle rectangle, RenderState rs, Color color)
    {
        // The corners are mapped as given rather than rebuilt from a size and centre, so a rotated
        // rectangle keeps its rotation.
        PointF[] corners = ToScreenPoints(rectangle.Corners, rs);
        if (corners.Length < 3)
        {
            return;
        }

        if (rectangle.Filled)
        {
            using var brush = new SolidBrush(color);
            g.FillPolygon(brush, corners);
        }
        else
        {
            using var pen = CreateSilkscreenPen(color, rectangle.Width, rs);
            g.DrawPolygon(pen, corners);
        }
    }

    /// <summary>
    /// Fewer than two points draws nothing. Three or more points are filled when the polygon is
    /// marked filled, or drawn as a closed outline otherwise. Exactly two points become a single
    /// open line, whatever the Filled flag says.
    /// </summary>
    private void DrawSilkscreenPolygon(Graphics g, SilkscreenPolygon polygon, RenderState rs, Color color)
    {
        PointF[] points = ToScreenPoints(polygon.Points, rs);
        if (points.Length < 2)
        {
            return;
        }

        if (polygon.Filled && points.Length >= 3)
        {
            using var brush = new SolidBrush(color);
            g.FillPolygon(brush, points);
        }
        else if (points.Length >= 3)
        {
            using var pen = CreateSilkscreenPen(color, polygon.Width, rs);
            g.DrawPolygon(pen, points);
        }
        else
        {
            using var pen = CreateSilkscreenPen(color, polygon.Width, rs);
            g.DrawLines(pen, points);
        }
    }

    private void DrawSilkscreenCurve(Graphics g, SilkscreenCurve curve, RenderState rs, Color color)
    {
        PointF[] points = ToScreenPoints(curve.Points, rs);
        // Accepts only 1 + 3n points, one start point plus three per cubic segment: 4 points give
        // one segment and 7 give two, while 5 or 6 are rejected and nothing is drawn.
        if (points.Length < 4 || (points.Length - 1) % 3 != 0)
        {
            return;
        }

        using var pen = CreateSilkscreenPen(color, curve.Width, rs);
        GdiGeometryDrawing.DrawCurve(g, pen, points);
    }

    /// <summary>
    /// Empty or null text draws nothing. The font's pixel height is the text's SizeY scaled to the
    /// screen and clamped to at least 1. Alignments map Left and Top to Near and Right and Bottom
    /// to Far; any other value centres the text on its anchor point.
    /// </summary>
    private void DrawSilkscreenText(Graphics g, SilkscreenText text, RenderState rs, Color color)
    {
        if (string.IsNullOrEmpty(text.Text))
        {
            return;
        }

        float fontSize = Math.Max((float)(text.SizeY * rs.Scale), 1f);
        FontStyle style = FontStyle.Regular;
        if (text.Bold) style |= FontStyle.Bold;
        if (text.Italic) style |= FontStyle.Italic;

        using Font font = new Font(FontFamily.GenericSansSerif, fontSize, style, GraphicsUnit.Pixel);
        using SolidBrush brush = new SolidBrush(color);
        using StringFormat format = new StringFormat
        {
            Alignment = text.HorizontalAlignment switch
            {
                SilkscreenTextHorizontalAlignment.Left => StringAlignment.Near,
                SilkscreenTextHorizontalAlignment.Right => StringAlignment.Far,
                _ => StringAlignment.Center
            },
            LineAlignment = text.VerticalAlignment switch
            {
                SilkscreenTextVerticalAlignment.Top => StringAlignment.Near,
                SilkscreenTextVerticalAlignment.Bottom => StringAlignment.Far,
                _ => StringAlignment.Center
            }
        };

        // Every transform below is applied to the shared Graphics object. Save here and Restore in
        // finally undo them even if drawing throws, so later primitives are not drawn translated,
        // rotated or scaled.
        GraphicsState save = g.Save();
        try
        {
            g.TranslateTransform(ToScreenX(text.X, rs), ToScreenY(text.Y, rs));
            // The rotation is negated because of the Y flip, and it is applied after the
            // translation so the text turns about its own anchor.
            g.RotateTransform((float)-text.RotationDeg);

            // The text cell spans SizeX wide and SizeY tall, while GDI's font
            // size only sets the height, so stretch horizontally by SizeX / SizeY.
            float xScale = text.SizeY != 0 ? (float)(text.SizeX / text.SizeY) : 1f;
            // A negative X scale mirrors the glyphs about the anchor within the rotated frame;
            // e.g. SizeX 1.2 and SizeY 1.0 give a scale of 1.2, or −1.2 when mirrored.
            if (text.Mirrored) xScale = -xScale;
            g.ScaleTransform(xScale, 1f);

            g.DrawString(text.Text, font, brush, PointF.Empty, format);
        }
        finally
        {
            g.Restore(save);
        }
    }

    /// <summary>
    /// Scales the world width to pixels with a 1 px minimum and uses round caps and joins. The pen
    /// is returned undisposed, so each caller owns it and disposes it with using.
    /// </summary>
    private static Pen CreateSilkscreenPen(Color color, double width, RenderState rs)
    {
        float w = Math.Max((float)(width * rs.Scale), 1f);
        return new Pen(color, w)
        {
            StartCap = LineCap.Round,
            EndCap = LineCap.Round,
            LineJoin = LineJoin.Round
        };
    }

    /// <summary>
    /// Shared by the silkscreen drawers; the result has the same point count as the input, which
    /// the callers' length checks rely on.
    /// </summary>
    private PointF[] ToScreenPoints(IEnumerable<(double X, double Y)> points, RenderState rs)
    {
        return points
            .Select(point => new PointF(ToScreenX(point.X, rs), ToScreenY(point.Y, rs)))
            .ToArray();
    }

    /// <summary>
    /// A null or empty list returns at once. TopOnly and BottomOnly show toolpaths whose layer
    /// matches "F.Cu" or "B.Cu" case-insensitively. All shows either of those two layers but hides
    /// any other, and unknown modes hide everything. Each pocket contour with at least two points
    /// is drawn as line segments in the given colour and width.
    /// </summary>
    public void DrawSolderMaskPreview(
        Graphics g,
        IReadOnlyList<ISolderMaskPreviewToolpath> toolpaths,
        RenderState rs,
        LayerDisplayMode mode,
        Color color,
        float lineWidth)
    {
        if (toolpaths == null || toolpaths.Count == 0)
        {
            return;
        }

        using var pen = new Pen(color, lineWidth);

        foreach (ISolderMaskPreviewToolpath toolpath in toolpaths)
        {
            bool visible = mode switch
            {
                LayerDisplayMode.TopOnly => string.Equals(toolpath.Layer, "F.Cu", StringComparison.OrdinalIgnoreCase),
                LayerDisplayMode.BottomOnly => string.Equals(toolpath.Layer, "B.Cu", StringComparison.OrdinalIgnoreCase),
                LayerDisplayMode.All => string.Equals(toolpath.Layer, "F.Cu", StringComparison.OrdinalIgnoreCase)
                    || string.Equals(toolpath.Layer, "B.Cu", StringComparison.OrdinalIgnoreCase),
                _ => false
            };

            if (!visible)
            {
                continue;
            }

            foreach (SolderMaskPocket pocket in toolpath.Pockets)
            {
                if (pocket == null || pocket.Contours.Count == 0)
                {
                    continue;
                }

                foreach (List<(double X, double Y)> loop in pocket.Contours)
                {
                    if (loop == null || loop.Count < 2)
                    {
                        continue;
                    }

                    // Contours are drawn closed by default, using a modulo wrap from the last
                    // point back to the first: a 4-point loop draws 4 segments, the last being
                    // 3→0. A laser ablation toolpath whose pattern is not Concentric stops at
                    // Count − 1 segments, leaving the loop open.
                    int lineCount = toolpath is LaserAblationToolpath laser
                        && laser.Pattern != LaserAblationPattern.Concentric
                        ? loop.Count - 1
                        : loop.Count;

                    for (int i = 0; i < lineCount; i++)
                    {
                        (double x1, double y1) = loop[i];
                        (double x2, double y2) = loop[(i + 1) % loop.Count];

                        g.DrawLine(
                            pen,
                            ToScreenX(x1, rs), ToScreenY(y1, rs),
                            ToScreenX(x2, rs), ToScreenY(y2, rs));
                    }
                }
            }
        }
    }

    /// <summary>
    /// A null or empty list returns at once. Unlike the solder-mask preview, All mode shows
    /// toolpaths on any layer, while TopOnly and BottomOnly match "F.Cu" and "B.Cu"
    /// case-insensitively. Each stroke with at least two points is drawn as a round-capped
    /// polyline.
    /// </summary>
    public void DrawSilkscreenToolpathPreview(
        Graphics g,
        IReadOnlyList<SilkscreenToolpath> toolpaths,
        RenderState rs,
        LayerDisplayMode mode,
        Color color,
        float lineWidth)
    {
        if (toolpaths == null || toolpaths.Count == 0)
        {
            return;
        }

        using var pen = new Pen(color, lineWidth)
        {
            StartCap = LineCap.Round,
            EndCap = LineCap.Round,
            LineJoin = LineJoin.Round
        };

        foreach (SilkscreenToolpath toolpath in toolpaths)
        {
            bool visible = mode switch
            {
                LayerDisplayMode.TopOnly => string.Equals(toolpath.Layer, "F.Cu", StringComparison.OrdinalIgnoreCase),
                LayerDisplayMode.BottomOnly => string.Equals(toolpath.Layer, "B.Cu", StringComparison.OrdinalIgnoreCase),
                LayerDisplayMode.All => true,
                _ => false
            };

            if (!visible)
            {
                continue;
            }

            foreach (SilkscreenStroke stroke in toolpath.Strokes)
            {
                if (stroke.Points.Count < 2)
                {
                    continue;
                }

                PointF[] points = ToScreenPoints(stroke.Points, rs);
                g.DrawLines(pen, points);

                // A closed stroke gets one more segment from its last point back to the first.
                // Two-point strokes skip it, since that segment would only redraw the same line.
                if (stroke.Closed && points.Length > 2)
                {
                    g.DrawLine(pen, points[^1], points[0]);
                }
            }
        }
    }

    /// <summary>
    /// Fills each clearing region with the contour colour at alpha 42 and outlines it at alpha 220.
    /// Its holes go into the same Alternate-fill path, so they stay unpainted.
    /// </summary>
    public void RenderClearingRegions(
        Graphics g,
        IReadOnlyList<ClearingRegionBuilder.ClearingRegion> regions,
        RenderState rs)
    {
        using Brush fillBrush = new SolidBrush(Color.FromArgb(42, rs.Contours));
        using Pen outlinePen = new Pen(Color.FromArgb(220, rs.Contours), 1.5f);

        foreach (ClearingRegionBuilder.ClearingRegion region in regions)
        {
            using GraphicsPath path = new GraphicsPath(FillMode.Alternate);

            // Rings with fewer than three points are skipped inside AddClearingPolygon. A region
            // with a degenerate outline can therefore still paint its holes as filled areas.
            AddClearingPolygon(path, region.Outline, rs);

            foreach (IReadOnlyList<(double X, double Y)> hole in region.Holes)
            {
                AddClearingPolygon(path, hole, rs);
            }

            g.FillPath(fillBrush, path);
            g.DrawPath(outlinePen, path);
        }
    }

    /// <summary>
    /// Convenience overload that draws the toolpath in the RenderState contour colour.
    /// </summary>
    public void RenderClearingToolpath(
        Graphics g,
        ClearingToolpath toolpath,
        RenderState rs)
    {
        RenderClearingToolpath(g, toolpath, rs, rs.Contours);
    }

    /// <summary>
    /// The cutter width is the tool's effective diameter in pixels, at least 1 px, so the thick
    /// stroke shows the material the tool removes. A thin centre line in a contrasting colour is
    /// drawn over it. Antialiasing and high-quality pixel offset are switched on for the drawing
    /// and then set back to the caller's values.
    /// </summary>
    public void RenderClearingToolpath(
        Graphics g,
        ClearingToolpath toolpath,
        RenderState rs,
        Color toolColor)
    {
        float cutterWidth = Math.Max(RenderCoordinateHelper.WorldToScreen(
            (float)toolpath.EffectiveToolDiameter,
            rs.Scale), 1f);

        SmoothingMode oldSmoothingMode = g.SmoothingMode;
        PixelOffsetMode oldPixelOffsetMode = g.PixelOffsetMode;

        g.SmoothingMode = SmoothingMode.AntiAlias;
        g.PixelOffsetMode = PixelOffsetMode.HighQuality;

        // Thick colored cutter path
        using Pen cutterPen = new Pen(toolColor, cutterWidth)
        {
            StartCap = LineCap.Round,
            EndCap = LineCap.Round,
            LineJoin = LineJoin.Round
        };

        // Contrast colour for the inner centre line
        using Pen centerPen = new Pen(CreateContrastingColor(toolColor), 1f)
        {
            StartCap = LineCap.Round,
            EndCap = LineCap.Round,
            LineJoin = LineJoin.Round
        };

        // First pass: draw all slabs
        foreach (ClearingZoneToolpath zone in toolpath.Zones.OrderBy(z => z.SortIndex))
        {
            // Each zone has four contour groups drawn alike: master contours, clearing passes,
            // residual passes and the connector path of each stay-down link. Zones are drawn in
            // SortIndex order.
            DrawClearingContours(g, zone.MasterContours, cutterPen, null, rs);
            DrawClearingContours(g, zone.ClearingPasses, cutterPen, null, rs);
            DrawClearingContours(g, zone.ResidualPasses, cutterPen, null, rs);
            DrawClearingContours(g, zone.StayDownLinks.Select(link => link.Connector), cutterPen, null, rs);
        }

        // Then pass: draw all central lines in the contrast colour
        foreach (ClearingZoneToolpath zone in toolpath.Zones.OrderBy(z => z.SortIndex))
        {
            // Centre lines go in a separate pass after every zone's thick stroke. Drawn zone by
            // zone instead, a later zone's wide stroke could cover an earlier zone's centre line.
            DrawClearingContours(g, zone.MasterContours, null, centerPen, rs);
            DrawClearingContours(g, zone.ClearingPasses, null, centerPen, rs);
            DrawClearingContours(g, zone.ResidualPasses, null, centerPen, rs);
            DrawClearingContours(g, zone.StayDownLinks.Select(link => link.Connector), null, centerPen, rs);
        }

        g.SmoothingMode = oldSmoothingMode;
        g.PixelOffsetMode = oldPixelOffsetMode;
    }

    /// <summary>
    /// Renders the stages in plan order, so a later stage paints over earlier ones. With
    /// highlighting on, each stage gets a colour for its kind; otherwise every stage uses the
    /// contour colour.
    /// </summary>
    public void RenderClearingMultiToolPlan(
        Graphics g,
        ClearingMultiToolPlan plan,
        RenderState rs,
        bool highlightTools)
    {
        foreach (ClearingMultiToolStage stage in plan.Stages)
        {
            Color toolColor = highlightTools
                ? GetClearingStageHighlightColor(stage.Kind)
                : rs.Contours;

            RenderClearingToolpath(g, stage.Toolpath, rs, toolColor);
        }
    }

    /// <summary>
    /// Bulk is gold, Rest dark orange, and MasterDetail and any other kind red.
    /// </summary>
    private static Color GetClearingStageHighlightColor(ClearingMultiToolStageKind stageKind)
    {
        return stageKind switch
        {
            ClearingMultiToolStageKind.Bulk => Color.Gold,
            ClearingMultiToolStageKind.Rest => Color.DarkOrange,
            ClearingMultiToolStageKind.MasterDetail => Color.Red,
            _ => Color.Red
        };
    }

    /// <summary>
    /// Adds one closed ring to the path in screen coordinates, skipping rings under three points
    /// because they enclose no area.
    /// </summary>
    private void AddClearingPolygon(
        GraphicsPath path,
        IReadOnlyList<(double X, double Y)> polygon,
        RenderState rs)
    {
        if (polygon.Count < 3)
        {
            return;
        }

        path.AddPolygon(
            polygon
                .Select(point => new PointF(
                    ToScreenX(point.X, rs),
                    ToScreenY(point.Y, rs)))
                .ToArray());
    }

    /// <summary>
    /// Either pen may be null, and a null pen skips that stroke. This is how RenderClearingToolpath
    /// draws every thick stroke first and every centre line afterwards. Contours with fewer than
    /// two points are skipped.
    /// </summary>
    private void DrawClearingContours(
        Graphics g,
        IEnumerable<ToolpathContour> contours,
        Pen? cutterPen,
        Pen? centerPen,
        RenderState rs)
    {
        foreach (ToolpathContour contour in contours)
        {
            if (contour.Path.Count < 2)
            {
                continue;
            }

            PointF[] points = contour.Path
                .Select(point => new PointF(
                    ToScreenX(point.X, rs),
                    ToScreenY(point.Y, rs)))
                .ToArray();

            if (cutterPen != null)
            {
                g.DrawLines(cutterPen, points);
            }

            if (centerPen != null)
            {
                g.DrawLines(centerPen, points);
            }
        }
    }

    /// <summary>
    /// Weighs the channels with the Rec. 601 luma coefficients. Red (255, 0, 0) gives about 76,
    /// below 150, so its centre line is Silver. Gold (255, 215, 0) gives about 202, so it gets
    /// Black.
    /// </summary>
    private static Color CreateContrastingColor(Color color)
    {
        double luminance =
            (0.299 * color.R) +
            (0.587 * color.G) +
            (0.114 * color.B);

        return luminance < 150
            ? Color.Silver
            : Color.Black;
    }

    /// <summary>
    /// Screen X is world X times the scale plus the offset: x = 2 at scale 10 and offset 100 gives
    /// 120. The double is narrowed to float before scaling.
    /// </summary>
    private float ToScreenX(double x, RenderState rs) => (float)x * rs.Scale + rs.OffsetX;
    /// <summary>
    /// Y is negated so world Y grows upward on screen: y = 2 at scale 10 and offset 300 gives 280.
    /// </summary>
    private float ToScreenY(double y, RenderState rs) => (float)(-y) * rs.Scale + rs.OffsetY;
    /// <summary>
    /// Returns the colour unchanged in All mode, and for the layer that matches the selected side.
    /// For the opposite copper layer it replaces the alpha with 220 out of 255 and keeps the RGB
    /// channels.
    /// </summary>
    private Color ApplyLayerAlpha(Color baseColor, string layer, LayerDisplayMode mode)
    {
        if (mode == LayerDisplayMode.All)
            return baseColor;

        bool isTop = layer == "F.Cu";
        bool isBottom = layer == "B.Cu";

        if (mode == LayerDisplayMode.TopOnly && isBottom)
            return Color.FromArgb(220, baseColor);

        if (mode == LayerDisplayMode.BottomOnly && isTop)
            return Color.FromArgb(220, baseColor);

        return baseColor;
    }

    /// <summary>
    /// A null layer is treated as an empty string. A pad counts as through-hole when it has a
    /// positive drill, its layer is exactly "*.Cu" (case-sensitive here), or its layer string
    /// contains both "F.Cu" and "B.Cu".
    /// </summary>
    private static bool IsThroughHolePad(Pad pad)
    {
        string layer = pad.Layer ?? "";

        return
            pad.Drill > 0 ||
            layer == "*.Cu" ||
            (layer.Contains("F.Cu") && layer.Contains("B.Cu"));
    }
}
