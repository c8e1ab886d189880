/*
 * Draws board primitives with GDI+: straight and arc traces, merged copper surfaces, vias, pads of
 * several shapes and drill holes. Each public Render method loops over one collection from the
 * BoardViewModel, or a set passed in, and picks a colour from RenderState. It then converts
 * positions with ToScreenX/ToScreenY and sizes with RenderCoordinateHelper.WorldToScreen before
 * filling or stroking the shape. The layer display mode decides which copper layers are drawn, in
 * what order, and whether the non-selected side gets reduced alpha. Later draws paint over earlier
 * ones, so the call order between these methods, and between layers, sets what stays visible.
 */
using Clipper2Lib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Windows.Forms;
using FendaTor.Geometry;
using FendaTor.Regions;
using FendaTor.ViewModel;
using static FendaTor.Rendering.PadShapeFill;
using Point = System.Drawing.Point;
using Region = System.Drawing.Region;
namespace FendaTor.Rendering
{
    public sealed class PrimitiveRendering
    {
        // ============================================================
        // Draw trace segments (straight)
        // ============================================================
        public void RenderSegments(Graphics g, BoardViewModel model, RenderState rs, LayerDisplayMode mode)
        {
            // In Dual mode bottom copper is drawn first so top traces paint over it; the
            // single-layer modes draw only the chosen layer, so the ghosting in ApplyLayerAlpha
            // never reaches straight segments.
            switch (mode)
            {
                case LayerDisplayMode.TopOnly:
                    RenderSegmentsByLayer(g, model, rs, "F.Cu", mode);
                    break;

                case LayerDisplayMode.BottomOnly:
                    RenderSegmentsByLayer(g, model, rs, "B.Cu", mode);
                    break;

                default: // Dual
                    RenderSegmentsByLayer(g, model, rs, "B.Cu", mode);
                    RenderSegmentsByLayer(g, model, rs, "F.Cu", mode);
                    break;
            }
        }

        /// <summary>
        /// Draws every segment on targetLayer as a line with round caps and joins, so consecutive
        /// segments sharing an end point meet without visible notches.
        /// </summary>
        private void RenderSegmentsByLayer( Graphics g, BoardViewModel model, RenderState rs, string targetLayer, LayerDisplayMode mode)
        {
            foreach (var s in model.Segments)
            {
                if (s.Layer != targetLayer)
                    continue;

                // Any layer other than F.Cu or B.Cu maps to Color.Empty and is skipped, as is a
                // layer whose configured colour equals Color.Empty.
                Color c = s.Layer switch
                {
                    "F.Cu" => rs.TopCopper,
                    "B.Cu" => rs.BottomCopper,
                    _ => Color.Empty
                };

                if (c == Color.Empty)
                    continue;

                float w = RenderCoordinateHelper.WorldToScreen((float)s.Width, rs.Scale);
                // Clamped to one pixel so thin traces stay visible when zoomed out; e.g. width 0.1
                // at scale 5 gives 0.5 px, drawn as 1 px.
                w = Math.Max(w, 1f);

                // The pen carries the mode-adjusted alpha and is disposed at the end of each
                // iteration.
                using var pen = new Pen(ApplyLayerAlpha(c, s.Layer, mode), w)
                {
                    StartCap = LineCap.Round,
                    EndCap = LineCap.Round,
                    LineJoin = LineJoin.Round
                };

                g.DrawLine(
                    pen,
                    ToScreenX(s.Start.X, rs),
                    ToScreenY(s.Start.Y, rs),
                    ToScreenX(s.End.X, rs),
                    ToScreenY(s.End.Y, rs)
                );
            }
        }
        // ============================================================
        // Draw trace segments (arcs)
        // ============================================================
        public void RenderArcSegments(Graphics g, BoardViewModel model, RenderState rs, LayerDisplayMode mode)
        {

            // Unlike straight segments, the single-layer modes draw both layers here: the other
            // side first, ghosted to alpha 220 by ApplyLayerAlpha, then the selected side on top
            // of it.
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

                default: // Dual
                    RenderArcSegmentsByLayer(g, model, rs, "B.Cu", mode);
                    RenderArcSegmentsByLayer(g, model, rs, "F.Cu", mode);
                    break;
            }

         }

        /// <summary>
        /// Draws every arc on targetLayer around its centre (CX, CY), with Radius and Width scaled
        /// to pixels.
        /// </summary>
        public void RenderArcSegmentsByLayer(Graphics g, BoardViewModel model, RenderState rs, string targetLayer, LayerDisplayMode mode)
        {
            foreach (var arc in model.ArcSegments)
            {
                if (arc.Layer != targetLayer)
                    continue;

                Color c = arc.Layer switch
                {
                    "F.Cu" => rs.TopCopper,
                    "B.Cu" => rs.BottomCopper,
                    _ => Color.Empty
                };

                if (c == Color.Empty)
                    continue;

                var color = ApplyLayerAlpha(c, arc.Layer, mode);
                // Same scaling as WorldToScreen, with the same one-pixel minimum width.
                float w = Math.Max((float)arc.Width * rs.Scale, 1f);

                using var pen = new Pen(color, w)
                {
                    StartCap = LineCap.Round,
                    EndCap = LineCap.Round,
                    LineJoin = LineJoin.Round
                };

                float cxs = ToScreenX(arc.CX, rs);
                float cys = ToScreenY(arc.CY, rs);
                float rOut = (float)(arc.Radius * rs.Scale);

                // ToScreenY flips the Y axis, so start angle and sweep are both negated to keep
                // the arc in the same place and turning the same way after the flip.
                float startDeg = (float)-arc.StartAngleDeg;
                float sweepDeg = (float)-arc.SweepAngleDeg;

                GdiGeometryDrawing.DrawArc(g, pen, cxs, cys, rOut, startDeg, sweepDeg);
            }
        }

        /// <summary>
        /// Fills each merged copper surface semi-transparently and outlines it; TopOnly uses the
        /// Top set in red, and every other mode, Dual included, uses the Bottom set in blue.
        /// </summary>
        public void RenderMergedCopper(
             Graphics g,
             RenderState rs,
             LayerDisplayMode mode,
             CopperSurfaceSet mergedCopper)
        {
            if (mergedCopper == null)
                return;

            var surfaces =
                mode == LayerDisplayMode.TopOnly
                ? mergedCopper.Top
                : mergedCopper.Bottom;

            // Alpha 90 of 255 leaves whatever was drawn earlier visible through the fill.
            var fillColor =
                mode == LayerDisplayMode.TopOnly
                ? Color.FromArgb(90, Color.Red)
                : Color.FromArgb(90, Color.Blue);

            var borderColor =
                mode == LayerDisplayMode.TopOnly
                ? Color.Red
                : Color.Blue;

            using var fill = new SolidBrush(fillColor);
            using var border = new Pen(borderColor, 2);

            // The brush and pen are created once and shared by every surface.
            foreach (var surface in surfaces)
            {
                // Fewer than three points cannot enclose an area, so such outlines, and a null
                // one, are skipped.
                if (surface.Outline == null || surface.Outline.Count < 3)
                    continue;

                // Outline and holes go into one path; with alternate (even-odd) filling, a hole
                // polygon lying inside the outline is left unfilled, so no separate subtraction is
                // needed.
                using var gp = new GraphicsPath(FillMode.Alternate);

                var outline = surface.Outline
                    .Select(p => new PointF(
                        ToScreenX(p.Item1, rs),
                        ToScreenY(p.Item2, rs)))
                    .ToArray();

                gp.AddPolygon(outline);

                foreach (var hole in surface.Holes)
                {
                    if (hole.Count < 3)
                        continue;

                    var holePts = hole
                        .Select(p => new PointF(
                            ToScreenX(p.Item1, rs),
                            ToScreenY(p.Item2, rs)))
                        .ToArray();

                    gp.AddPolygon(holePts);
                }

                g.FillPath(fill, gp);
                // The border also traces the holes, since they are figures of the same path.
                g.DrawPath(border, gp);
            }
        }

        /// <summary>
        /// Draws each via as a solid disc of its outer Size, with no drill hole.
        /// </summary>
        public void RenderVias(Graphics g, BoardViewModel model, RenderState rs)
        {
            using var viaBrush = new SolidBrush(rs.ViaCopper);

            foreach (var via in model.Vias)
            {
                float x = ToScreenX(via.X, rs);
                float y = ToScreenY(via.Y, rs);

                float size = RenderCoordinateHelper.WorldToScreen((float)via.Size, rs.Scale);
                // Vias are kept at least 1.5 px across; e.g. Size 0.6 at scale 8 gives 4.8 px and
                // radius 2.4, so the ellipse's bounding box starts 2.4 px left of and above the
                // centre.
                size = Math.Max(size, 1.5f);

                float r = size / 2f;

                g.FillEllipse(
                    viaBrush,
                    x - r,
                    y - r,
                    size,
                    size
                );
            }
        }
        /// <summary>
        /// Two passes over all vias: annular discs first, then drill holes painted in the DrillHole
        /// colour, so every hole lies on top of every ring, including rings of overlapping vias.
        /// </summary>
        public void RenderViasOld(Graphics g, BoardViewModel model, RenderState rs)
        {
            // Draw annular rings (outer diameter)
            using (SolidBrush viaBrush = new SolidBrush(rs.ViaCopper))
            {
                foreach (Via via in model.Vias)
                {
                    float xs = ToScreenX(via.X, rs);
                    float ys = ToScreenY(via.Y, rs);

                    float outer = RenderCoordinateHelper.WorldToScreen((float)via.Size, rs.Scale);
                    outer = Math.Max(outer, 1.5f);

                    float r_out = outer / 2;
                    g.FillEllipse(viaBrush, xs - r_out, ys - r_out, outer, outer);
                }

                // Punch out drill holes
                using (SolidBrush drillBrush = new SolidBrush(rs.DrillHole))
                {
                    foreach (Via via in model.Vias)
                    {
                        // Vias without a positive drill keep a solid disc; drawn holes are at
                        // least 1 px across.
                        if (via.Drill <= 0)
                            continue;
                        var p = (via.X, via.Y);
                        float xs = ToScreenX(p.Item1, rs);
                        float ys = ToScreenY(p.Item2, rs);
                        float holeDia = RenderCoordinateHelper.WorldToScreen((float)via.Drill, rs.Scale);
                        holeDia = Math.Max(holeDia, 1f);
                        PadShapeFill.FillDrillHole(g, drillBrush, xs, ys, holeDia);
                    }
                }
            }
        }

        // ============================================================
        // Draw pads (rects, circles, donuts, etc.)
        // ============================================================
        public void RenderPads(Graphics g, BoardViewModel model, RenderState rs, LayerDisplayMode layerMode)
        {
            // Draw pad copper
            foreach (var pad in model.Pads)
            {
                // Filter by layer
                if (!string.Equals(pad.Layer, "*.Cu", StringComparison.OrdinalIgnoreCase) &&
                    ((layerMode == LayerDisplayMode.TopOnly && pad.Layer != "F.Cu") ||
                     (layerMode == LayerDisplayMode.BottomOnly && pad.Layer != "B.Cu")))
                    continue;

                // Pads reaching here passed the layer filter: '*.Cu' pads (any letter case) are
                // drawn in every mode, and other pads only in Dual or when their layer matches the
                // selected side. A new PadCopper brush is made for each pad.
                using var brush = new SolidBrush(rs.PadCopper);

                float xs = ToScreenX(pad.X, rs);
                float ys = ToScreenY(pad.Y, rs);

                float sxs = RenderCoordinateHelper.WorldToScreen((float)pad.SizeX, rs.Scale);
                float sys = RenderCoordinateHelper.WorldToScreen((float)pad.SizeY, rs.Scale);

                // Each side is at least 1.5 px so tiny pads stay visible; Trapezoid pads do not
                // use these sizes.
                sxs = Math.Max(sxs, 1.5f);
                sys = Math.Max(sys, 1.5f);

                switch (pad.Shape)
                {
                    case PadShape.None:
                        break;

                    case PadShape.Circle:
                        {
                            // Circles use only SizeX as the diameter; SizeY is not read.
                            float d = sxs;
                            float r = d / 2;
                            g.FillEllipse(brush, xs - r, ys - r, d, d);
                        }
                        break;

                    case PadShape.Oval:
                        {
                            float w = sxs;
                            float h = sys;

                            // The rotation is normalised to [0, 360) because C# % keeps the sign:
                            // -90 stays -90, then +360 gives 270, which swaps width and height.
                            // Only angles within 0.01° of 90 or 270 change the drawn oval.
                            double rot = pad.RotationDeg % 360.0;
                            if (rot < 0) rot += 360.0;

                            if (Math.Abs(rot - 90.0) < 0.01 || Math.Abs(rot - 270.0) < 0.01)
                                (w, h) = (h, w);

                            PadShapeFill.FillOvalPad(g, brush, xs, ys, w, h);
                        }
                        break;

                    case PadShape.Rect:
                        {
                            // The rectangle is built centred on the origin so the rotation turns
                            // it about its own centre; translating first would rotate it around
                            // the screen origin instead.
                            using var path = new GraphicsPath();

                            path.AddRectangle(new RectangleF(
                                -sxs / 2, -sys / 2,
                                sxs, sys
                            ));

                            // Rotate CCW into world coordinates
                            if (Math.Abs(pad.RotationDeg) > 0.01)
                            {
                                using Matrix r = new Matrix();
                                // Angles within 0.01° of zero skip the rotation matrix.
                                r.Rotate((float)pad.RotationDeg);
                                path.Transform(r);
                            }

                            using var m = new Matrix();
                            m.Translate(xs, ys);
                            path.Transform(m);

                            g.FillPath(brush, path);
                        }
                        break;
                    case PadShape.RoundRect:
                        {
                            float rratio = (float)pad.RoundRectRatio;

                            // Corner radius is the ratio times the shorter side; e.g. ratio 0.25
                            // on a 40 × 20 px pad gives 5 px.
                            float cornerRadius = rratio * Math.Min(sxs, sys);

                            PadShapeFill.FillRoundRectPad(
                                g,
                                brush,
                                xs,
                                ys,
                                sxs,
                                sys,
                                cornerRadius,
                                (float)pad.RotationDeg);
                        }
                        break;

                    case PadShape.Trapezoid:
                        {
                            // The trapezoid comes back as world-space vertices, so each vertex is
                            // mapped with ToScreenX/ToScreenY instead of using the clamped pixel
                            // sizes above.
                            var poly = PadPolygonBuilder.BuildPadTrapezoid(pad);

                            var screenPoly = new PointF[poly.Count];
                            for (int i = 0; i < poly.Count; i++)
                            {
                                screenPoly[i] = new PointF(
                                    ToScreenX(poly[i].Item1, rs),
                                    ToScreenY(poly[i].Item2, rs)
                                );
                            }

                            g.FillPolygon(brush, screenPoly);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Draws pads like RenderPads, with two differences. Pads with a positive drill pass the
        /// filter in every mode, along with '*.Cu' pads matched with exact case. A second pass then
        /// paints drill holes over all pad copper.
        /// </summary>
        public void RenderPadsOld(Graphics g, BoardViewModel model, RenderState rs, LayerDisplayMode layerMode)
        {
            // Draw pad copper
            foreach (Pad pad in model.Pads)
            {
                // Filter by layer
                if (pad.Drill <= 0 &&
        pad.Layer != "*.Cu" &&
        ((layerMode == LayerDisplayMode.TopOnly && pad.Layer != "F.Cu") ||
          (layerMode == LayerDisplayMode.BottomOnly && pad.Layer != "B.Cu")))
                    continue;

                using var brush = new SolidBrush(rs.PadCopper);

                float xs = ToScreenX(pad.X, rs);
                float ys = ToScreenY(pad.Y, rs);
                float sxs = RenderCoordinateHelper.WorldToScreen((float)pad.SizeX, rs.Scale);
                float sys = RenderCoordinateHelper.WorldToScreen((float)pad.SizeY, rs.Scale);

                sxs = Math.Max(sxs, 1.5f);
                sys = Math.Max(sys, 1.5f);

                PadShape shape = pad.Shape;
                switch (shape)
                {
                    case PadShape.None:
                        break;

                    case PadShape.Circle:
                        {
                            // Use width as diameter
                            float diameter = sxs;
                            float r = diameter / 2;

                            g.FillEllipse(brush, xs - r, ys - r, diameter, diameter);
                        }
                        break;

                    case PadShape.Oval:
                        {
                            float w = sxs;
                            float h = sys;

                            // Per-Gerber rotation quirk:
                            // if rotation is 90° or 270°, swap width/height
                            double rot = pad.RotationDeg % 360.0;
                            if (rot < 0) rot += 360.0;

                            if (Math.Abs(rot - 90.0) < 0.01 || Math.Abs(rot - 270.0) < 0.01)
                            {
                                (w, h) = (h, w);
                            }
                            PadShapeFill.FillOvalPad(g, brush, xs, ys, w, h);
                        }
                        break;

                    case PadShape.Rect:
                        {
                            using var path = new GraphicsPath();

                            // Create rectangle centered at origin
                            path.AddRectangle(new RectangleF(
                                -sxs / 2,
                                -sys / 2,
                                sxs,
                                sys
                            ));

                            // ---------------------------------------------------------
                            // Apply Gerber rotation (CCW positive)
                            // ---------------------------------------------------------
                            // Do NOT negate the angle — Gerber already uses CCW.
                            if (Math.Abs(pad.RotationDeg) > 0.01)
                            {
                                using Matrix r = new Matrix();
                                r.Rotate((float)pad.RotationDeg);
                                path.Transform(r);
                            }

                            // ---------------------------------------------------------
                            // Translate into absolute normalized board coordinates
                            // ---------------------------------------------------------
                            using var m = new Matrix();
                            m.Translate(xs, ys);
                            path.Transform(m);

                            // ---------------------------------------------------------
                            // Fill
                            // ---------------------------------------------------------
                            g.FillPath(brush, path);
                            break;
                        }

                    case PadShape.RoundRect:
                        {
                            float rratio = (float)pad.RoundRectRatio;

                            float cornerRadius = rratio * Math.Min(sxs, sys);

                            PadShapeFill.FillRoundRectPad(
                                g,
                                brush,
                                xs,
                                ys,
                                sxs,
                                sys,
                                cornerRadius,
                                (float)pad.RotationDeg);

                            break;
                        }

                    case PadShape.Trapezoid:
                        {
                            // Build polygon in board/world coordinates
                            var poly = PadPolygonBuilder.BuildPadTrapezoid(pad);

                            // Convert to screen-space points
                            var screenPoly = new PointF[poly.Count];
                            for (int i = 0; i < poly.Count; i++)
                            {
                                screenPoly[i] = new PointF(
                                    ToScreenX((double)poly[i].Item1, rs),
                                    ToScreenY((double)poly[i].Item2, rs)
                                );
                            }

                            // Fill polygon
                            g.FillPolygon(brush, screenPoly);
                            break;
                        }
                    default:
                        break;
                }
            }

            // Punch out drill holes LAST
            using (SolidBrush drillBrush = new SolidBrush(rs.DrillHole))
            {
                foreach (Pad pad in model.Pads)
                {
                    // This pass runs after all pad copper, so each hole lies on top of
                    // neighbouring pads; the drill is scaled without a minimum size before it goes
                    // to FillDrillHole.
                    if (pad.Drill <= 0)
                        continue;
                    var p = (pad.X, pad.Y);
                    float xs = ToScreenX(p.X, rs);
                    float ys = ToScreenY(p.Y, rs);
                    float r = RenderCoordinateHelper.WorldToScreen((float)pad.Drill, rs.Scale);
                    PadShapeFill.FillDrillHole(g, drillBrush, xs, ys, r);
                }
            }
        }

        /// <summary>
        /// Draws every hole of every region as a filled circle; when RenderState carries preview
        /// regions, they replace drillRegions entirely.
        /// </summary>
        public void RenderDrills(Graphics g, IEnumerable<DrillRegion> drillRegions, RenderState rs)
        {
            // A non-null preview list switches to preview drawing even when it is empty, and then
            // nothing is drawn.
            bool usePreview = rs.PreviewDrillRegions != null;
            var regionsToRender = usePreview ? rs.PreviewDrillRegions : drillRegions;

            // Preview and drills-only views use ExcellonPreview and number the holes; otherwise
            // holes are filled black with no labels.
            using var holeBrush = new SolidBrush(usePreview || rs.ShowDrillsOnly
            ? rs.ExcellonPreview      // white holes
            : Color.Black);   // real holes
            using var labelBrush = new SolidBrush(rs.ExcellonText);

            foreach (var region in regionsToRender)
            {
                // Numbering restarts at 1 in each region, so a label identifies a hole only within
                // its own region.
                int holeNumber = 1;

                foreach (var hole in region.Holes)
                {
                    float xs = ToScreenX(hole.X, rs);
                    float ys = ToScreenY(hole.Y, rs);

                    // The scaled Diameter becomes the ellipse's width and height, so subtracting
                    // half of it centres the circle on the hole; no minimum size is applied.
                    float r = RenderCoordinateHelper.WorldToScreen((float)hole.Diameter, rs.Scale);

                    // Draw hole
                    g.FillEllipse(holeBrush, xs - r / 2, ys - r / 2, r, r);

                    // Draw number
                    if (usePreview || rs.ShowDrillsOnly)
                    {
                        string label = holeNumber.ToString();
                        // Measuring the label lets it be centred on the hole; e.g. a 10 × 12 px
                        // label is drawn starting 5 px left of and 6 px above the centre.
                        SizeF textSize = g.MeasureString(label, RenderCoordinateHelper.drillFont);

                        g.DrawString(
                            label,
                            RenderCoordinateHelper.drillFont,
                            labelBrush,
                            xs - textSize.Width / 2,
                            ys - textSize.Height / 2);
                    }

                    holeNumber++;
                }

            }
        }

        // ============================================================
        // Utility functions
        // ============================================================
        private float ToScreenX(double x, RenderState rs)
        {
            // Maps world X to pixels by scaling and then shifting by OffsetX, which already
            // contains the left margin and −MinX·scale; e.g. scale 8 and OffsetX 20 map x=0 to 20
            // and x=100 to 820.
            return (float)x * rs.Scale + rs.OffsetX;
        }
        private float ToScreenY(double y, RenderState rs)
        {
            // Maps world Y to pixels with the axis flipped so larger Y sits higher on screen, and
            // centres the board height (BoardMaxY − ModelMinY) in AvailHeight. E.g. Margin 20,
            // BoardMaxY 50, ModelMinY 0, AvailHeight 600 and scale 8 give a centring term of (600
            // − 400)/2 = 100, so y=50 maps to 120 and y=0 to 520. OffsetY is not read.
            return rs.Margin + (float)(rs.BoardMaxY - y) * rs.Scale + (rs.AvailHeight - (float)((rs.BoardMaxY - rs.ModelMinY) * rs.Scale)) / 2f;
        }
        /// <summary>
        /// Dual keeps colours unchanged; in TopOnly or BottomOnly, copper on the other side gets
        /// alpha 220, which replaces rather than scales the base colour's alpha.
        /// </summary>
        private Color ApplyLayerAlpha(Color baseColor, string layer,LayerDisplayMode mode)
        {
            if (mode == LayerDisplayMode.Dual)
                return baseColor;

            bool isTop = layer == "F.Cu";
            bool isBottom = layer == "B.Cu";

            // Show only the top layer, the bottom layer is drawn slightly fainter, 
            // so the board still has bottom copper outlines
            if (mode == LayerDisplayMode.TopOnly && isBottom)
                return Color.FromArgb(220, baseColor); // ghosted
            // Show only the bottom layer, the top layer is drawn slightly fainter, 
            // so the board still has top copper outlines
            if (mode == LayerDisplayMode.BottomOnly && isTop)
                return Color.FromArgb(220, baseColor); // ghosted

            return baseColor;
        }
        /// <summary>
        /// Counts a pad as through-hole when it has a positive drill, its layer is exactly '*.Cu',
        /// or its layer text contains both 'F.Cu' and 'B.Cu'; a null layer counts as empty.
        /// </summary>
        private static bool IsThroughHolePad(Pad pad)
        {
            string layer = pad.Layer ?? "";

            return
                pad.Drill > 0 ||                      // Has drill 
                layer == "*.Cu" ||                    // Classic through-hole
                (layer.Contains("F.Cu") && layer.Contains("B.Cu")); // Explicitly dual-sided
        }
    }
}
