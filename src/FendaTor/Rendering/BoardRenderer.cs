/*
 * Paints one frame of a PCB preview onto a GDI+ Graphics. Draw first computes a ViewTransform from
 * the viewport, model bounds, zoom, raw substrate size and pan, and copies its scale and offsets
 * into fields. Every helper then maps millimetre coordinates to pixels through ToScreenX and
 * ToScreenY, so they only give correct results after Draw has set that transform. Draw also
 * resolves the palette and overrides into a per-call RenderState and paints layers back to front:
 * substrate, edge cuts, copper and toolpaths, pads and drills, silkscreen, alignment pins, mask
 * and laser previews, validation highlights, then the raw substrate guide. Substrate colour
 * overrides and the alignment-pin preview are set between frames and persist until changed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using FendaTor.Cam.Manufacturing;
using FendaTor.Cam.Toolpaths;
using FendaTor.Cam.Tools;
using FendaTor.Cam.Validation;
using FendaTor.Core;
using FendaTor.Core.Settings;
using FendaTor.Regions;
using FendaTor.Utils;
using FendaTor.ViewModel;

using static BraleTia.Forms.AlignmentPinsForm;

namespace FendaTor.Rendering
{
    /// <summary>
    /// <para>
    /// Pure rendering engine for PCB visualization.
    /// Single source of truth for all coordinate transformations and rendering math.
    /// </para>
    ///
    /// <para>
    /// Separates rendering concerns from UI concerns.
    /// Any visual serialization must use this exact same implementation.
    /// </para>
    ///
    /// <para>
    /// No control awareness. No SnapMachine awareness.
    /// Board viewport fits inside the raw substrate frame when one is available.
    /// </para>
    ///
    /// <para>
    /// FOCUSED RESPONSIBILITY: Drawing only - all computation delegated to helpers.
    /// </para>
    ///
    /// <para>
    /// Preview coordinate model:
    /// The design stays defined in raw mm coordinates. When a raw substrate frame exists,
    /// the complete board bounding box is fitted inside that frame so nothing is clipped.
    /// Otherwise the fit falls back to available control space.
    /// </para>
    /// </summary>
    public sealed class BoardRenderer
    {
        /// <summary>
        /// Transform from the latest Draw call; the float and double fields below are copies of its
        /// values taken in the same call.
        /// </summary>
        private ViewTransform _transform;
        private float _zoom = 1.0f;
        private bool _ShowDrillsOnly;
        /// <summary>
        /// Drill regions from the latest Draw call; they are also passed on through RenderState.
        /// </summary>
        IReadOnlyList<DrillRegion> _PreviewDrillRegions;
        /// <summary>
        /// Read by RenderEdgeCutMilling; when false, the outer and inner edge-cut toolpaths are not
        /// drawn.
        /// </summary>
        private bool _ShowEdgeCutPreview;
        /// <summary>
        /// Alignment-pin preview state persists across frames; Draw reads it each time but never
        /// changes it.
        /// </summary>
        private bool _showAlignmentPinsPreview = false;
        private AlignmentPinMode _alignmentPinMode = AlignmentPinMode.TwoPins;
        private float _alignmentPinDiameter;
        /// <summary>
        /// Last mouse position in world mm; the preview follows it only when there are no explicit
        /// preview points.
        /// </summary>
        private PointF? _alignmentMouseWorld = null;
        /// <summary>
        /// Explicit pin positions; when present they take priority over the mouse-following
        /// preview.
        /// </summary>
        private IReadOnlyList<PointF>? _alignmentPreviewPoints = null;
        private readonly PrimitiveRendering _primitiveRendering = new PrimitiveRendering();
        /// <summary>
        /// Scale in pixels per mm and screen offsets used by ToScreenX and ToScreenY; they stay
        /// zero until the first Draw call.
        /// </summary>
        private float _scale;
        private float _offsetX;
        private float _offsetY;
        private float _margin;
        private float _availH;
        private double _boardMaxY;
        private double _modelMinY;
        /// <summary>
        /// Shared by all pin labels; the size is 30 pixels, so labels keep the same screen size at
        /// any zoom.
        /// </summary>
        private static readonly Font _pinLabelFont = new Font("Segoe UI", 30f, FontStyle.Bold, GraphicsUnit.Pixel);
        private Color? _viewportBackgroundOverride = null;
        /// <summary>
        /// Silkscreen colours are fixed here rather than taken from the program palette.
        /// </summary>
        private static readonly Color TopSilkscreen = Color.FromArgb(255, 245, 190);
        private static readonly Color BottomSilkscreen = Color.FromArgb(204, 241, 255);
        private Color? _pcbSubstrateColorOverride = null;
        private Color? _pcbSubstrateEdgeOverride = null;
        /// <summary>
        /// Passed on to RenderClearingMultiToolPlan for both board sides.
        /// </summary>
        public bool HighlightClearingTools { get; set; } = false;

        public BoardRenderer()
        {
        }

        /// <summary>
        /// Both overrides stay in force for every later frame until ResetSubstrateColor clears
        /// them.
        /// </summary>
        public void SetSubstrateColor(Color fillcolor, Color outline)
        {
            _pcbSubstrateColorOverride = fillcolor;
            _pcbSubstrateEdgeOverride = outline;
        }

        /// <summary>
        /// Discards any explicit preview points, so an enabled preview falls back to following the
        /// mouse. Disabling also forgets the last mouse position, so re-enabling shows nothing
        /// until UpdateAlignmentMouse is called.
        /// </summary>
        public void SetAlignmentPinsPreview(bool enabled, AlignmentPinMode mode, float pinDiameter)
        {
            _showAlignmentPinsPreview = enabled;
            _alignmentPinMode = mode;
            _alignmentPinDiameter = pinDiameter;
            _alignmentPreviewPoints = null;
            if (!enabled)
            {
                _alignmentMouseWorld = null;
            }
        }

        /// <summary>
        /// An empty list turns the preview off. The points are copied with ToArray, so later
        /// changes to the caller's list do not move the drawn pins.
        /// </summary>
        public void SetAlignmentPinsPreviewPoints(IReadOnlyList<PointF> points, float pinDiameter, AlignmentPinMode mode)
        {
            _showAlignmentPinsPreview = points.Count > 0;
            _alignmentPinMode = mode;
            _alignmentPinDiameter = pinDiameter;
            _alignmentMouseWorld = null;
            _alignmentPreviewPoints = points.ToArray();
        }

        /// <summary>
        /// Only stores the position; nothing is redrawn until the next Draw call.
        /// </summary>
        public void UpdateAlignmentMouse(PointF world)
        {
            _alignmentMouseWorld = world;
        }

        // Clears all substrate and background color overrides
        public void ResetSubstrateColor()
        {
            _pcbSubstrateColorOverride = null;
            _pcbSubstrateEdgeOverride = null;
            _viewportBackgroundOverride = null;
        }

        // Overrides the viewport background color
        public void FullCopperPlate(Color bgcolor)
        {
            // Only the viewport background changes; substrate colours keep their current values.
            _viewportBackgroundOverride = bgcolor;
        }

        // painting the viewport
        public void Draw(
            Graphics g,
            Size viewport,
            ApexClass apex,
            bool showTopLayer,
            bool showBottomLayer,
            bool showDrillsOnly,
            IReadOnlyList<DrillRegion> previewDrillRegions,
            float zoom,
            bool showEdgeCutPreview,
            float panOffsetX,
            float panOffsetY)
        {
            // A missing model returns before the Graphics is cleared, so nothing is painted for
            // this frame.
            var model = apex.Model;
            if (model == null)
            {
                return;
            }

            // Kept in fields because RenderEdgeCutMilling reads the edge-cut flag from the field
            // rather than from RenderState.
            _zoom = zoom;
            _ShowDrillsOnly = showDrillsOnly;
            _PreviewDrillRegions = previewDrillRegions;
            _ShowEdgeCutPreview = showEdgeCutPreview;

            // The raw substrate size feeds the transform so that the board fits inside the raw
            // frame when one is set.
            var boardDimensions = apex.ProjectSession.BoardDimensions;

            // Compute transform (single source of truth)
            _transform = ViewTransformCalculator.Compute(
                viewport,
                model,
                _zoom,
                boardDimensions.RawSubstrateWidthMm,
                boardDimensions.RawSubstrateHeightMm,
                panOffsetX,
                panOffsetY);

            // Extract cached values
            _scale = _transform.Scale;
            // These must be assigned before any drawing, because every coordinate conversion below
            // reads them.
            _offsetX = _transform.OffsetX;
            _offsetY = _transform.OffsetY;
            _margin = _transform.Margin;
            _boardMaxY = _transform.BoardMaxY;
            _modelMinY = _transform.ModelMinY;
            _availH = _transform.AvailHeight;

            // RenderState: All values are resolved once and passed around
            // Must be local to the call (to avoid statefulness)
            var palette = ProgramColorPalette.FromSettings(apex.ProgramSettings);

            // An override takes precedence over the palette; ResetSubstrateColor sets it back to
            // null.
            Color viewPortBackground = _viewportBackgroundOverride ?? palette.Background;
            Color topCopper = palette.TopLayer;
            Color bottomCopper = palette.BottomLayer;
            Color topZone = palette.TopZone;
            Color bottomZone = palette.BottomZone;
            Color viaCopper = palette.Vias;
            Color padCopper = palette.Pads;
            Color pcbSubstrateColor = _pcbSubstrateColorOverride ?? palette.PcbSubstrate;
            // Without an override, the edge uses the same palette colour as the fill.
            Color pcbSubstrateEdge = _pcbSubstrateEdgeOverride ?? palette.PcbSubstrate;
            Color drillHole = palette.DrillHoles;
            Color excellonPreview = palette.ExcellonHoles;
            Color excellonText = palette.ExcellonLabels;
            Color regionOutline = palette.Contours;
            Color contours = palette.Contours;
            Color edgeCutSlots = palette.EdgeCutSlots;
            Color soldermaskRemoval = palette.SoldermaskRemoval;
            Color alignmentPins = palette.AlignmentPins;

            // Holds the resolved colours and flags for this call only, so the primitive renderers
            // receive the same values for the whole frame.
            var renderState = new RenderState
            {
                T = _transform,
                Zoom = zoom,
                ShowDrillsOnly = showDrillsOnly,
                ShowEdgeCutPreview = showEdgeCutPreview,
                PreviewDrillRegions = previewDrillRegions,

                ViewPortBackground = viewPortBackground,
                TopCopper = topCopper,
                BottomCopper = bottomCopper,
                TopZone = topZone,
                BottomZone = bottomZone,
                ViaCopper = viaCopper,
                PadCopper = padCopper,
                TopSilkscreen = TopSilkscreen,
                BottomSilkscreen = BottomSilkscreen,
                PcbSubstrateColor = pcbSubstrateColor,
                PcbSubstrateEdge = pcbSubstrateEdge,
                DrillHole = drillHole,
                ExcellonPreview = excellonPreview,
                ExcellonText = excellonText,
                RegionOutline = regionOutline,
                Contours = contours,
                EdgeCutSlots = edgeCutSlots,
                SoldermaskRemoval = soldermaskRemoval,
                AlignmentPins = alignmentPins
            };

            // Reused GDI objects (avoid per-primitive allocations)
            using var drillToolpathBrush = new SolidBrush(renderState.DrillHole);

            try
            {
                // Clearing comes first because every later layer paints over what is already
                // there.
                ClearBackground(g, renderState.ViewPortBackground); // clear viewport

                // Exactly one visible side selects that side; both on or both off select All. With
                // both flags false, segments and pads still draw in All mode, but the per-side
                // surface and toolpath blocks below are skipped.
                LayerDisplayMode layerDisplayMode;
                if (showTopLayer && !showBottomLayer)
                    layerDisplayMode = LayerDisplayMode.TopOnly;
                else if (showBottomLayer && !showTopLayer)
                    layerDisplayMode = LayerDisplayMode.BottomOnly;
                else
                    layerDisplayMode = LayerDisplayMode.All;

                // The substrate fill goes under everything else, so copper and toolpaths stay
                // visible on top of it.
                RenderBoardSubstrateFillWithClipper(g, apex, renderState.PcbSubstrateColor);

// ────────────────────────────────────────────────────────────────
// FR-4 board outline
// ────────────────────────────────────────────────────────────────
RenderBoardRegionsOutline(g, apex, renderState.PcbSubstrateEdge);

// ────────────────────────────────────────────────────────────────
// Raw open edge-cut polylines
// ────────────────────────────────────────────────────────────────
_primitiveRendering.RenderOpenEdgeCutTopology(g, apex.EdgeCutTopology, renderState);

// ────────────────────────────────────────────────────────────────
// Normal edge cut rendering after that
// ────────────────────────────────────────────────────────────────
RenderEdgeCutMilling(g, apex, renderState.EdgeCutSlots);

                // ------------------------
                // Render copper segments, arcs and zones
                // ------------------------
                _primitiveRendering.RenderSegments(g, model, renderState, layerDisplayMode);
                _primitiveRendering.RenderArcSegments(g, model, renderState, layerDisplayMode);
                // Zones are drawn only when the project enables them.
                if (apex.UseZones)
                {
                    _primitiveRendering.RenderZones(g, model, renderState, layerDisplayMode);
                }

                // ------------------------
                // Render top copper overlay
                // ------------------------
                if (showTopLayer)
                {
                    // An alpha of 125 out of 255 keeps the copper drawn earlier visible through
                    // the surfaces. Holes are painted in the substrate fill colour.
                    SurfacesRendering(g, apex.ActiveCopperSurfaces.Top,
                        Color.FromArgb(125, renderState.TopCopper),
                        renderState.RegionOutline, renderState.PcbSubstrateColor);
                    // Each toolpath layer is optional, and a null value simply skips that overlay.
                    if (apex.TopContourToolpath != null)
                    {
                        DrawContourToolpath(
                            g,
                            apex.TopContourToolpath,
                            apex.ActiveContourTool,
                            renderState.Contours);
                    }
                    if (apex.TopClearingRegions != null)
                    {
                        _primitiveRendering.RenderClearingRegions(g, apex.TopClearingRegions, renderState);
                    }
                    if (apex.TopClearingToolpath != null)
                    {
                        _primitiveRendering.RenderClearingToolpath(g, apex.TopClearingToolpath, renderState);
                    }
                    if (apex.TopClearingMultiToolPlan != null)
                    {
                        _primitiveRendering.RenderClearingMultiToolPlan(g, apex.TopClearingMultiToolPlan, renderState, HighlightClearingTools);
                    }
                }

                // The bottom side is painted after the top, so when both are shown the bottom
                // overlays cover the top ones where they overlap.
                if (showBottomLayer)
                {
                    SurfacesRendering(g, apex.ActiveCopperSurfaces.Bottom,
                            Color.FromArgb(125, renderState.BottomCopper),
                            renderState.RegionOutline, renderState.PcbSubstrateColor);
                    if (apex.BottomContourToolpath != null)
                    {
                        DrawContourToolpath(
                            g,
                            apex.BottomContourToolpath,
                            apex.ActiveContourTool,
                            renderState.Contours);
                    }
                    if (apex.BottomClearingRegions != null)
                    {
                        _primitiveRendering.RenderClearingRegions(g, apex.BottomClearingRegions, renderState);
                    }
                    if (apex.BottomClearingToolpath != null)
                    {
                        _primitiveRendering.RenderClearingToolpath(g, apex.BottomClearingToolpath, renderState);
                    }
                    if (apex.BottomClearingMultiToolPlan != null)
                    {
                        _primitiveRendering.RenderClearingMultiToolPlan(g, apex.BottomClearingMultiToolPlan, renderState, HighlightClearingTools);
                    }
                }

                // ------------------------
                // Render pads / vias / drills
                // ------------------------
                _primitiveRendering.RenderPads(g, model, renderState, layerDisplayMode);
                // Vias take no layer display mode, so they are drawn regardless of which side is
                // selected.
                _primitiveRendering.RenderVias(g, model, renderState);
                _primitiveRendering.RenderDrills(g, apex.DrillRegions, renderState);

                // ------------------------
                // Silkscreen / soldermask / laser ablation overlays
                // ------------------------
                _primitiveRendering.RenderSilkscreenSurfaces(g, apex.SilkscreenSurfaces, renderState, layerDisplayMode);

                // ------------------------
                // Alignment Pins preview
                // ------------------------
                if (_showAlignmentPinsPreview)
                {
                    // Explicit points win over the mouse fallback; with neither available, nothing
                    // is drawn even though the preview is enabled.
                    if (_alignmentPreviewPoints?.Count > 0)
                    {
                        DrawAlignmentPinsPreview(g,
                            _alignmentPreviewPoints, _alignmentPinDiameter, _alignmentPinMode, renderState.AlignmentPins);
                    }
                    else if (_alignmentMouseWorld.HasValue)
                    {
                        // Fallback: preview follows the mouse, mirrored around the board center
                            DrawAlignmentPinsPreview(g,
                            _alignmentMouseWorld.Value, _alignmentPinDiameter, _alignmentPinMode, apex.Model,
                                renderState.AlignmentPins);
                    }
                }

                // The soldermask removal preview uses the palette colour with a width of 2; the
                // laser ablation preview uses a fixed DeepSkyBlue with a width of 1.
                _primitiveRendering.DrawSolderMaskPreview(g, apex.SolderMaskToolpaths, renderState,
                    layerDisplayMode, soldermaskRemoval, 2f);

                _primitiveRendering.DrawSolderMaskPreview(g, apex.LaserAblationToolpaths, renderState,
                    layerDisplayMode, Color.DeepSkyBlue, 1f);

                // ------------------------
                // Silkscreen toolpath preview
                // ------------------------
                _primitiveRendering.DrawSilkscreenToolpathPreview(g, apex.SilkscreenToolpaths, renderState,
                    layerDisplayMode, Color.White, 2f);

                // ------------------------
                // Calculation validation highlights (always on top)
                // ------------------------
                RenderValidationHighlights(g, apex, showTopLayer, showBottomLayer);

                // The guide and its label are painted last, above the validation highlights.
                RenderRawSubstrateGuide(g, apex, viewport);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Selects failed validations that have missing paths on a visible side and draws each path
        /// twice: first as a wide translucent yellow halo, then as a thin red line on top. The
        /// smoothing mode is restored afterwards.
        /// </summary>
        private void RenderValidationHighlights(
            Graphics g,
            ApexClass apex,
            bool showTopLayer,
            bool showBottomLayer)
        {
            IEnumerable<CalculationValidation> failedResults = apex.CalculationValidations
                .Where(result => result.IssueState == CalculationValidationState.Fail
                    && result.MissingPaths.Count > 0
                    && IsValidationLayerVisible(result.LayerSide, showTopLayer, showBottomLayer));

            SmoothingMode previousSmoothingMode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            using var warningPen = new Pen(Color.FromArgb(50, 255, 255, 0), 18f)
            {
                StartCap = LineCap.Round,
                EndCap = LineCap.Round,
                LineJoin = LineJoin.Round
            };

            using var missingPathPen = new Pen(Color.Red, 4f)
            {
                StartCap = LineCap.Round,
                EndCap = LineCap.Round,
                LineJoin = LineJoin.Round
            };

            foreach (CalculationValidation result in failedResults)
            {
                foreach (List<(double X, double Y)> missingPath in result.MissingPaths)
                {
                    // DrawLines needs at least two points, so single-point paths are skipped.
                    if (missingPath.Count < 2)
                    {
                        continue;
                    }

                    // Points are converted with the cached transform, so highlights line up with
                    // the geometry drawn in the same frame.
                    PointF[] screenPoints = missingPath
                        .Select(point => new PointF(
                            ToScreenX(point.X),
                            ToScreenY(point.Y)))
                        .ToArray();

                    g.DrawLines(warningPen, screenPoints);
                    g.DrawLines(missingPathPen, screenPoints);
                }
            }

            g.SmoothingMode = previousSmoothingMode;
        }

        /// <summary>
        /// Results on a layer other than Top or Bottom count as visible whenever either side is
        /// shown.
        /// </summary>
        private static bool IsValidationLayerVisible(
            BoardLayer layerSide,
            bool showTopLayer,
            bool showBottomLayer)
        {
            return layerSide switch
            {
                BoardLayer.Top => showTopLayer,
                BoardLayer.Bottom => showBottomLayer,
                _ => showTopLayer || showBottomLayer
            };
        }

        private static void ClearBackground(
        Graphics g,
        Color backgroundColor)
        {
            g.Clear(backgroundColor);
        }

        /// <summary>
        /// Draws dashed white lines for the raw substrate frame, centred on the model's bounding
        /// box. For example, with model X from 10 to 60 (centre 35) and a raw width of 80, the
        /// vertical lines fall at X = -5 and X = 75.
        /// </summary>
        private void RenderRawSubstrateGuide(Graphics g, ApexClass apex, Size viewport)
        {
            BoardViewModel? model = apex.Model;
            Core.Session.BoardDimensionsSessionState boardDimensions = apex.ProjectSession.BoardDimensions;

            // Both a model and the session's raw-guide flag are required; otherwise neither the
            // lines nor the label are drawn.
            if (model == null || !boardDimensions.HasRawSubstrateGuide)
            {
                return;
            }

            // A value must be positive and finite to count. Positive infinity passes the > 0 test,
            // so the IsFinite check is what excludes it.
            bool hasWidth = boardDimensions.RawSubstrateWidthMm is > 0 and var width
                && double.IsFinite(width);
            bool hasHeight = boardDimensions.RawSubstrateHeightMm is > 0 and var height
                && double.IsFinite(height);
            double modelCenterX = (model.MinX + model.MaxX) / 2.0;
            double modelCenterY = (model.MinY + model.MaxY) / 2.0;
            double rawMinX = hasWidth ? modelCenterX - boardDimensions.RawSubstrateWidthMm!.Value / 2.0 : model.MinX;
            double rawMaxX = hasWidth ? modelCenterX + boardDimensions.RawSubstrateWidthMm!.Value / 2.0 : model.MaxX;
            double rawMinY = hasHeight ? modelCenterY - boardDimensions.RawSubstrateHeightMm!.Value / 2.0 : model.MinY;
            double rawMaxY = hasHeight ? modelCenterY + boardDimensions.RawSubstrateHeightMm!.Value / 2.0 : model.MaxY;

            using var guidePen = new Pen(Color.White, 2f)
            {
                DashStyle = DashStyle.Dash
            };

            if (hasWidth)
            {
                // Y is flipped on screen, so the larger world Y (rawMaxY) gives the top screen
                // coordinate. With no height known, the vertical lines run the full viewport
                // height.
                float topY = hasHeight ? ToScreenY(rawMaxY) : 0f;
                float bottomY = hasHeight ? ToScreenY(rawMinY) : viewport.Height;

                g.DrawLine(guidePen, ToScreenX(rawMinX), topY, ToScreenX(rawMinX), bottomY);
                g.DrawLine(guidePen, ToScreenX(rawMaxX), topY, ToScreenX(rawMaxX), bottomY);
            }

            if (hasHeight)
            {
                // With no width known, the horizontal lines span the full viewport width.
                float leftX = hasWidth ? ToScreenX(rawMinX) : 0f;
                float rightX = hasWidth ? ToScreenX(rawMaxX) : viewport.Width;

                g.DrawLine(guidePen, leftX, ToScreenY(rawMinY), rightX, ToScreenY(rawMinY));
                g.DrawLine(guidePen, leftX, ToScreenY(rawMaxY), rightX, ToScreenY(rawMaxY));
            }

            string label = BuildRawSubstrateLabel(
                boardDimensions.RawSubstrateWidthMm,
                boardDimensions.RawSubstrateHeightMm);
            // The label sits at a fixed screen position in the top-left corner and does not move
            // with pan or zoom. The text is drawn 6 px right of and 4 px below the corner of its
            // backing box, which is padded by 12 px in width and 8 px in height.
            using var labelFont = new Font("Segoe UI", 10f, FontStyle.Bold);
            SizeF labelSize = g.MeasureString(label, labelFont);
            var labelRect = new RectangleF(12f, 12f, labelSize.Width + 12f, labelSize.Height + 8f);
            using var labelBackground = new SolidBrush(Color.FromArgb(180, 0, 0, 0));
            using var labelBrush = new SolidBrush(Color.White);

            g.FillRectangle(labelBackground, labelRect);
            g.DrawString(label, labelFont, labelBrush, 18f, 16f);
        }

        /// <summary>
        /// Chooses the label from whichever dimensions are positive, with two decimals. For
        /// example, 100 and 80 give "Raw Cut = 100.00 mm × 80.00 mm"; a width of 100 with no height
        /// gives "Raw Cut W = 100.00 mm".
        /// </summary>
        private static string BuildRawSubstrateLabel(double? widthMm, double? heightMm)
        {
            if (widthMm is > 0 && heightMm is > 0)
            {
                return $"Raw Cut = {widthMm.Value:0.00} mm × {heightMm.Value:0.00} mm";
            }

            if (widthMm is > 0)
            {
                return $"Raw Cut W = {widthMm.Value:0.00} mm";
            }

            return $"Raw Cut H = {heightMm!.Value:0.00} mm";
        }




        /// <summary>
        /// Merges the board regions through BoardRegionBuilder and fills every polygon that has at
        /// least three points as one GraphicsPath.
        /// </summary>
        private void RenderBoardSubstrateFillWithClipper(Graphics g, ApexClass apex, Color substrateColor)
        {
            if (apex.BoardRegions == null || apex.BoardRegions.Count == 0)
                return;

            var substratePoly = BoardRegionBuilder.BuildSubstratePolygon(apex.BoardRegions);

            using var brush = new SolidBrush(substrateColor);
            using var path = new GraphicsPath();

            foreach (var polygon in substratePoly)
            {
                if (polygon.Count >= 3)
                {
                    var screenPoints = polygon.Select(pt =>
                        new PointF(ToScreenX(pt.x), ToScreenY(pt.y))).ToArray();
                    path.AddPolygon(screenPoints);
                }
            }

            // Under the winding rule, overlapping polygons wound the same way fill as one area,
            // while an inner ring wound opposite to its enclosing ring stays unfilled.
            path.FillMode = FillMode.Winding;
            g.FillPath(brush, path);
        }

        /// <summary>
        /// Draws each region outline segment by segment with a 2 px pen; outlines with fewer than
        /// two points are skipped.
        /// </summary>
        private void RenderBoardRegionsOutline(Graphics g, ApexClass apex, Color outlineColor)
        {
            if (apex.BoardRegions == null || apex.BoardRegions.Count == 0)
                return;

            using var pen = new Pen(outlineColor, 2f);

            foreach (var region in apex.BoardRegions)
            {
                var p = region.Outline;
                if (p == null || p.Count < 2)
                    continue;

                // Draw open polyline: connect consecutive points only
                for (int i = 1; i < p.Count; i++)
                {
                    var a = p[i - 1];
                    var b = p[i];

                    g.DrawLine(pen,
                        ToScreenX(a.Item1), ToScreenY(a.Item2),
                        ToScreenX(b.Item1), ToScreenY(b.Item2));
                }

                // Close the loop: connect last point back to first
                var last = p[p.Count - 1];
                var first = p[0];

                g.DrawLine(pen,
                    ToScreenX(last.Item1), ToScreenY(last.Item2),
                    ToScreenX(first.Item1), ToScreenY(first.Item2));
            }
        }

        /// <summary>
        /// Runs only when the edge-cut preview flag from Draw is set. Anti-aliasing is switched on
        /// for the cuts and the previous mode is restored afterwards.
        /// </summary>
        private void RenderEdgeCutMilling(Graphics g, ApexClass apex, Color edgeCutColor)
        {
            if (!_ShowEdgeCutPreview)
                return;

            var oldSmoothing = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            RenderSingleEdgeCut(g, apex.OuterEdgeCut, isOuter: true, edgeCutColor);
            RenderSingleEdgeCut(g, apex.InnerEdgeCut, isOuter: false, edgeCutColor);

            g.SmoothingMode = oldSmoothing;
        }

        /// <summary>
        /// Draws each loop of one edge-cut toolpath. The outer cut leaves out the gap intervals;
        /// the inner cut is drawn solid.
        /// </summary>
        private void RenderSingleEdgeCut(Graphics g, EdgeCutToolpath? edgeCut, bool isOuter, Color edgeCutColor)
        {
            if (edgeCut == null || edgeCut.Loops == null)
                return;

            // Calculate pen width with safety check
            float penWidthMm = (float)(edgeCut.ToolDiameter * _scale);
            if (penWidthMm < 1.0f)
                penWidthMm = 1.0f;

            using var pen = new Pen(edgeCutColor, penWidthMm)
            {
                LineJoin = LineJoin.Round,
                StartCap = LineCap.Round,
                EndCap = LineCap.Round
            };

            foreach (var loop in edgeCut.Loops)
            {
                var path = loop.Path;
                if (path == null || path.Count < 2)
                    continue;

                // Distance travelled along the current loop. It restarts at zero for each loop, so
                // gap positions are measured from each loop's first point.
                double segStart = 0;

                for (int i = 1; i < path.Count; i++)
                {
                    var p0 = path[i - 1];
                    var p1 = path[i];

                    // Exact source length from model
                    double segLen = GeometryMath.Distance(p0, p1);


                    if (isOuter)
                    {
                        // Outer: render with gaps
                        DrawSegmentWithGaps(g, pen, p0, p1, segStart, segStart + segLen, edgeCut.Gaps);
                    }
                    else
                    {
                        // Inner: always render full (no gaps)
                        DrawSegmentNoGaps(g, pen, p0, p1);
                    }

                    // Accumulating the length lets the next segment know its own start and end
                    // distance, for comparison with the gap intervals.
                    segStart += segLen;
                }
            }
        }


        /// <summary>Render polygonized surfaces on screen</summary>
        private void SurfacesRendering(
            Graphics g,
            IEnumerable<CopperSurface> copperSurfaces,
            Color fillColor,
            Color outlineColor,
            Color substrateColor)
        {
            using var brush = new SolidBrush(fillColor);
            using var pen = new Pen(outlineColor, 3f);

            foreach (var surface in copperSurfaces)
            {
                var outline = surface.Outline;
                if (outline == null || outline.Count < 3)
                    continue;

                var points = outline
                    .Select(p => new PointF(ToScreenX(p.Item1), ToScreenY(p.Item2)))
                    .ToArray();

                g.FillPolygon(brush, points);
                g.DrawPolygon(pen, points);

                // Render holes (drawn on top as filled substrate color with pen)
                foreach (var hole in surface.Holes)
                {
                    if (hole.Count < 3)
                        continue;

                    var holePoints = hole
                        .Select(p => new PointF(ToScreenX(p.Item1), ToScreenY(p.Item2)))
                        .ToArray();

                    using var holeBrush = new SolidBrush(substrateColor);
                    g.FillPolygon(holeBrush, holePoints);    // fill hole with substrate color
                    g.DrawPolygon(pen, holePoints);          // draw hole outline with pen
                }
            }
        }

        /// <summary>
        /// Draws each contour as a wide stroke the width of the cutter, then a 1 px line in a
        /// contrasting colour on top, so the tool centreline stays visible.
        /// </summary>
        private void DrawContourToolpath(
            Graphics g,
            Toolpath toolpath,
            Tool tool,
            System.Drawing.Color contourColor)
        {
            // Use the actual toolpath profile diameter when available so the
            // preview matches the generated contour geometry.
            double profileDiameter = toolpath.Contours
                .Select(contour => contour.ToolDiameter)
                .FirstOrDefault(diameter => diameter > 0);

            float penMm = RenderCoordinateHelper.WorldToScreen(
                profileDiameter > 0 ? (float)profileDiameter : (float)Math.Max(tool.TipSize, 0.001),
                _scale);
            // The pixel width is rounded and kept at least 1 px wide.
            penMm = Math.Max((float)Math.Round(penMm), 1f);

            // These modes are left set on g, so they also apply to whatever is drawn later in this
            // frame.
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

            using var penContour = new System.Drawing.Pen(contourColor, penMm)
            {
                StartCap = System.Drawing.Drawing2D.LineCap.Round,
                EndCap = System.Drawing.Drawing2D.LineCap.Round,
                LineJoin = System.Drawing.Drawing2D.LineJoin.Round
            };

            using var penRings = new System.Drawing.Pen(CreateContrastingColor(contourColor), 1f)
            {
                StartCap = System.Drawing.Drawing2D.LineCap.Round,
                EndCap = System.Drawing.Drawing2D.LineCap.Round,
                LineJoin = System.Drawing.Drawing2D.LineJoin.Round
            };

            // PASS 1: Draw all contours
            foreach (var contour in toolpath.Contours)
            {
                if (contour.Path.Count < 2)
                {
                    continue;
                }

                // The modulo index closes each contour. With four points, index 3 pairs with point
                // 0.
                for (int i = 0; i < contour.Path.Count; i++)
                {
                    var p1 = contour.Path[i];
                    var p2 = contour.Path[(i + 1) % contour.Path.Count];
                    g.DrawLine(penContour,
                        ToScreenX(p1.Item1),
                        ToScreenY(p1.Item2),
                        ToScreenX(p2.Item1),
                        ToScreenY(p2.Item2));
                }
            }

            // PASS 2: Draw all contrasting center lines
            foreach (var contour in toolpath.Contours)
            {
                if (contour.Path.Count < 2)
                {
                    continue;
                }

                for (int i = 0; i < contour.Path.Count; i++)
                {
                    var p1 = contour.Path[i];
                    var p2 = contour.Path[(i + 1) % contour.Path.Count];
                    g.DrawLine(penRings,
                        ToScreenX(p1.Item1),
                        ToScreenY(p1.Item2),
                        ToScreenX(p2.Item1),
                        ToScreenY(p2.Item2));
                }
            }
        }

        /// <summary>
        /// Builds pin positions from the mouse, mirrored about the model's bounding-box centre. In
        /// TwoPins mode, X is locked to the centre: with Y running from 0 to 100 and the mouse at Y
        /// = 20, the pins land at Y = 20 and Y = 80. In any other mode the first pin keeps the
        /// mouse X. FourPins adds the X-mirrored pair, forming a rectangle centred on the board.
        /// The method relies on the transform cached by the last Draw call.
        /// </summary>
        public void DrawAlignmentPinsPreview(Graphics g, PointF mouseWorld, double pinDiameter,
            AlignmentPinMode mode, BoardViewModel model, Color alignmentPinColor)
        {
            float centerX = (float)((model.MinX + model.MaxX) / 2.0);
            float centerY = (float)((model.MinY + model.MaxY) / 2.0);
            float firstX = mode == AlignmentPinMode.TwoPins ? centerX : mouseWorld.X;
            float firstY = mouseWorld.Y;
            float mirroredX = (2f * centerX) - firstX;
            float mirroredY = (2f * centerY) - firstY;

            var points = new List<PointF>
            {
                new PointF(firstX, firstY),
                new PointF(firstX, mirroredY)
            };
            if (mode == AlignmentPinMode.FourPins)
            {
                points.Add(new PointF(mirroredX, firstY));
                points.Add(new PointF(mirroredX, mirroredY));
            }

            DrawAlignmentPinsPreview(g, points, pinDiameter, mode, alignmentPinColor);
        }

        /// <summary>
        /// Fewer than two points draws nothing. The screen radius is used only to offset the labels
        /// from the pins.
        /// </summary>
        private void DrawAlignmentPinsPreview(Graphics g, IReadOnlyList<PointF> points, double pinDiameter,
            AlignmentPinMode mode, Color alignmentPinColor)
        {
            if (points.Count < 2)
            {
                return;
            }

            float screenRadius = RenderCoordinateHelper.WorldToScreen((float)pinDiameter, _scale) / 2f;

            // Dashed line between pin 1 and pin 2 for TwoPins mode only. The 4-pin
            // placement is a symmetric mirror (two independent vertical pairs), so no
            // line is drawn for FourPins mode.
            if (mode == AlignmentPinMode.TwoPins)
            {
                using var dashedLinePen = new Pen(alignmentPinColor, 2f) { DashStyle = DashStyle.Dash };
                g.DrawLine(dashedLinePen,
                    ToScreenX(points[0].X), ToScreenY(points[0].Y),
                    ToScreenX(points[1].X), ToScreenY(points[1].Y));
            }

            // Labels are numbered from the list order, starting at "pin 1".
            for (int i = 0; i < points.Count; i++)
            {
                PointF point = points[i];
                DrawPin(g, point.X, point.Y, (float)pinDiameter, alignmentPinColor);
                DrawPinLabel(g, $"pin {i + 1}", ToScreenX(point.X), ToScreenY(point.Y), screenRadius,
                    alignmentPinColor);
            }
        }

        /// <summary>
        /// Draws a pin in screen space as a circle of diagonal hatching clipped to the ellipse,
        /// then a 3 px border drawn after the clip is restored, so the border is not cut in half.
        /// </summary>
        private void DrawPin(Graphics g, float worldX, float worldY, float diameter, Color alignmentPinColor)
        {
            float sx = ToScreenX(worldX);
            float sy = ToScreenY(worldY);
            float screenDiameter = RenderCoordinateHelper.WorldToScreen(diameter, _scale);
            float screenRadius = screenDiameter / 2f;

            RectangleF circle = new RectangleF(
                sx - screenRadius, sy - screenRadius,
                screenDiameter, screenDiameter);

            g.SmoothingMode = SmoothingMode.AntiAlias;
            using var circlePath = new GraphicsPath();
            circlePath.AddEllipse(circle);

            GraphicsState oldState = g.Save();
            g.SetClip(circlePath);

            float stripeSpacing = 6f;
            float stripeThickness = 2.5f;
            using var slashPen = new Pen(alignmentPinColor, stripeThickness)
            {
                StartCap = LineCap.Round,
                EndCap = LineCap.Round
            };

            for (float x = circle.Left - circle.Height; x < circle.Right; x += stripeSpacing)
            {
                g.DrawLine(slashPen,
                    x, circle.Bottom,
                    x + circle.Height, circle.Top);
            }

            g.Restore(oldState);

            using var borderPen = new Pen(alignmentPinColor, 3f);
            g.DrawEllipse(borderPen, circle);
        }

        /// <summary>
        /// The label is placed 6 px beyond the circle's radius, to the right and above the centre,
        /// so it does not overlap the pin.
        /// </summary>
        private void DrawPinLabel(Graphics g, string text, float sx, float sy, float screenRadius,
            Color alignmentPinColor)
        {
            using var textBrush = new SolidBrush(alignmentPinColor);
            g.DrawString(text, _pinLabelFont, textBrush,
                sx + screenRadius + 6f, sy - screenRadius - 6f);
        }

        /// <summary>
        /// Weights the channels by perceived brightness and picks white text on dark colours and
        /// black on light ones. Pure red scores about 76 and gets white; yellow scores about 226
        /// and gets black.
        /// </summary>
        private static Color CreateContrastingColor(System.Drawing.Color color)
        {
            double luminance = ((0.299 * color.R) + (0.587 * color.G) + (0.114 * color.B));
            return luminance < 150 ? System.Drawing.Color.White : System.Drawing.Color.Black;
        }

        /// <summary>
        /// Converts world X to screen X using cached transform parameters.
        /// Millimeterpapir: X is straightforward, no flipping.
        /// </summary>
        private float ToScreenX(double x)
        {
            // For example, with a scale of 4 and an X offset of 20, world X = 10 maps to screen X
            // = 60.
            return (float)x * _scale + _offsetX;
        }

        /// <summary>
        /// Converts world Y to screen Y using cached transform parameters.
        /// Millimeterpapir: Y is flipped (Y-up to Y-down) via negation.
        /// </summary>
        private float ToScreenY(double y)
        {
            // For example, with a scale of 4 and a Y offset of 500, world Y = 10 maps to screen Y
            // = 460, so larger Y values appear higher on screen.
            return -(float)y * _scale + _offsetY;
        }


        /// <summary>
        /// Removes gap intervals from one segment, working in its 0-to-1 parameter space. For
        /// example, a segment spanning distances 10 to 20 with a gap centred at 15 and 2 wide gives
        /// t from 0.4 to 0.6, leaving the pieces 0 to 0.4 and 0.6 to 1. A gap running from 8 to 12
        /// gives t from -0.2 to 0.2, which clamps to 0 to 0.2 and leaves 0.2 to 1.
        /// </summary>
        private void DrawSegmentWithGaps(
            Graphics g,
            Pen pen,
            (double X, double Y) p0,
            (double X, double Y) p1,
            double segStart,
            double segEnd,
            IReadOnlyList<EdgeGap> gaps)
        {
            // Start with the full segment
            var visiblePieces = new List<(double, double)> { (0.0, 1.0) };

            foreach (var gap in gaps)
            {
                double gapStart = gap.CenterDistance - gap.Width / 2.0;
                double gapEnd = gap.CenterDistance + gap.Width / 2.0;

                // Skip gap if it doesn't overlap this segment
                if (gapEnd <= segStart || gapStart >= segEnd)
                    continue;

                // Map gap to [0..1] in segment parameter space
                double t0 = (gapStart - segStart) / (segEnd - segStart);
                double t1 = (gapEnd - segStart) / (segEnd - segStart);

                t0 = Math.Clamp(t0, 0.0, 1.0);
                t1 = Math.Clamp(t1, 0.0, 1.0);

                // Subtract this gap from all visible pieces
                var newVisible = new List<(double, double)>();

                // Each gap is subtracted from every current piece, so gaps that overlap each other
                // still combine correctly.
                foreach (var (a, b) in visiblePieces)
                {
                    // No overlap? Keep piece as-is
                    if (t1 <= a || t0 >= b)
                    {
                        newVisible.Add((a, b));
                        continue;
                    }

                    // Overlap exists — split piece around gap
                    if (a < t0)
                        newVisible.Add((a, t0));

                    if (t1 < b)
                        newVisible.Add((t1, b));
                }

                visiblePieces = newVisible;

                // Once no pieces remain, the whole segment lies inside gaps and nothing is drawn.
                if (visiblePieces.Count == 0)
                    return; // segment fully gapped
            }

            // Draw remaining visible pieces
            foreach (var (ta, tb) in visiblePieces)
            {
                // Lerp maps each surviving parameter pair back to world points before the
                // conversion to screen coordinates.
                var a = GeometryMath.Lerp(p0, p1, ta);
                var b = GeometryMath.Lerp(p0, p1, tb);

                g.DrawLine(pen, ToScreenX(a.Item1), ToScreenY(a.Item2), ToScreenX(b.Item1), ToScreenY(b.Item2));
            }
        }


        /// <summary>
        /// Used for inner edge cuts, which are always drawn as solid lines.
        /// </summary>
        private void DrawSegmentNoGaps(
            Graphics g,
            Pen pen,
            (double X, double Y) p0,
            (double X, double Y) p1)
        {
            g.DrawLine(pen,
                ToScreenX(p0.X), ToScreenY(p0.Y),
                ToScreenX(p1.X), ToScreenY(p1.Y));
        }

    }
}
