/*
 * Shows a board in a WinForms user control and turns mouse input into pan, zoom and editing
 * requests. OnPaint reads the public flags and the pan and zoom values and hands them to a private
 * BoardRenderer, which draws from Apex. Many of the methods call Invalidate so that the next paint
 * picks up their changes. Mouse events turn client pixels into world coordinates through
 * ComputeViewTransform and RenderCoordinateHelper.ScreenToWorld. They then raise
 * ManualGapRequested or one of the alignment pin events, or change the pan offsets; middle-button
 * panning holds mouse capture until the button is released or capture is lost.
 */
using System.ComponentModel;
using FendaTor.Core;
using FendaTor.Core.Settings;
using BraleTia.Forms;
using FendaTor.Cam.Tools;
using FendaTor.Regions;
using FendaTor.Rendering;
using FendaTor.ViewModel;

namespace FendaTor.Controls
{
    public sealed class BoardViewControl : UserControl
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BoardViewModel? Model { get; set; }

        [DefaultValue(false)]
        public bool ShowDrillsOnly { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IReadOnlyList<DrillRegion>? PreviewDrillRegions { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowEdgeCutPreview { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsManualEdgeGapMode { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowTopLayer { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowBottomLayer { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HideZones { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowTopMask { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowBottomMask { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public float PanOffsetX { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public float PanOffsetY { get; private set; }

        /// <summary>
        /// ZoomAt keeps this scale multiplier between 0.05 and 10, but a direct assignment here is
        /// not clamped.
        /// </summary>
        [DefaultValue(1.0f)]
        public float Zoom { get; set; } = 1.0f;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ApexClass? Apex { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BraleTia.Forms.AlignmentPinsForm.AlignmentPinMode AlignmentPinMode { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public float AlignmentPinDiameter { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsAlignmentPinsMode { get; set; }

        /// <summary>
        /// The value lives on the renderer rather than in a field, so the renderer reads it
        /// directly when drawing. The equality check skips a repaint when the value does not
        /// change.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HighlightClearingTools
        {
            get => _renderer.HighlightClearingTools;
            set
            {
                if (_renderer.HighlightClearingTools == value)
                    return;

                _renderer.HighlightClearingTools = value;
                Invalidate();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double ManualGapSize { get; set; } = 1.0;

        private readonly FendaTor.Rendering.BoardRenderer _renderer = new();

        /// <summary>
        /// Last snapped world position of the alignment pin cursor. It is null until the mouse
        /// moves in pin mode or an anchor is restored.
        /// </summary>
        private System.Drawing.PointF? _lastMouseWorld = null;
        /// <summary>
        /// True after a left click commits the pin position; while it is true, mouse moves no
        /// longer move the preview.
        /// </summary>
        private bool _alignmentPinsFrozen = false;

        // ====================================================================
        // PAN STATE
        // ====================================================================
        private bool _isPanning;
        /// <summary>
        /// Client-pixel position of the previous pan step. Each move pans by the difference from
        /// this point and then replaces it.
        /// </summary>
        private Point _lastPanMouse;

        public BoardViewControl()
        {
            // With double buffering and ResizeRedraw, every resize repaints the whole client area.
            // This matters because the view transform depends on ClientSize.
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = Color.Gray;
        }

        /// <summary>
        /// Calculates contour tool paths and updates the apex model.
        /// </summary>
        public void CalculateContours(Tool tool, ContourRangeMode rangeMode, int extraPasses, int passOverlap, BraleTia.Forms.CalcContoursForm.LayerSelection layer, Core.Settings.CutSide cutSide, double extraOffset)
        {
            // Without Apex there is nothing to compute, so the call returns quietly and no layer
            // flag changes.
            if (Apex == null)
                return;

            Apex.CalculateContourToolpaths(tool, rangeMode, extraPasses, passOverlap, layer, cutSide, extraOffset);
            // Turns the top layer on whichever layer was chosen, so the new paths show after the
            // repaint.
            ShowTopLayer = true;

            Invalidate();
        }



        // ====================================================================
        // EDGE CUT PREVIEW (temporary)
        // ====================================================================
        public void BeginEdgeCutPreview()
        {
            ShowEdgeCutPreview = true;

            // The preview zooms out to 0.9 and EndEdgeCutPreview restores 1.0. The zoom the user
            // had before is not kept, and the pan offsets stay as they are.
            Zoom = 0.9f;

            // Show substrate overlay
            var palette = FendaTor.Core.Settings.ProgramColorPalette.FromSettings(this.Apex.ProgramSettings);
            // The substrate colour is read from the program settings on Apex, so Apex must be set
            // before this call.
            _renderer.FullCopperPlate(palette.CopperSubstrate);
            _renderer.SetSubstrateColor(palette.CopperSubstrate, palette.CopperSubstrate);

            Invalidate();
        }
        public void EndEdgeCutPreview()
        {
            ShowEdgeCutPreview = false;

            Zoom = 1.0f;

            // Ensure substrate overlay is hidden
            _renderer.ResetSubstrateColor();

            Invalidate();
        }


        // ====================================================================
        // BOARD RELOAD ON IMPORT
        // ====================================================================
        public void BoardReloadOnImport()
        {
            // Reset pan
            ResetPan();

            // Ensure substrate highlight is off
            _renderer.ResetSubstrateColor();

            Invalidate();
        }

        // ====================================================================
        // CLEAR PROJECT FROM VIEW (New Project)
        // ====================================================================
        /// <summary>
        /// Clears all board-specific visual overlays back to the blank state (no project loaded).
        /// </summary>
        public void ClearProjectView()
        {
            // Resets every view flag, the alignment pin state and the zoom. Apex,
            // AlignmentPinMode, AlignmentPinDiameter, ManualGapSize and HighlightClearingTools
            // keep their values.
            Model = null;
            PreviewDrillRegions = null;
            ShowDrillsOnly = false;
            ShowEdgeCutPreview = false;
            IsManualEdgeGapMode = false;
            ShowTopLayer = false;
            ShowBottomLayer = false;
            HideZones = false;
            ShowTopMask = false;
            ShowBottomMask = false;
            IsAlignmentPinsMode = false;
            _alignmentPinsFrozen = false;
            _lastMouseWorld = null;
            Zoom = 1.0f;

            // Panning ends first, so mouse capture and the cursor are released before the pan
            // offsets go back to zero.
            EndPanning();
            ResetPan();
            // Switches the renderer's pin preview off with the current mode and diameter, in the
            // same way as EndAlignmentPinsMode.
            _renderer.SetAlignmentPinsPreview(false, AlignmentPinMode, AlignmentPinDiameter);
            _renderer.ResetSubstrateColor();
            Invalidate();
        }

        /// <summary>
        /// Reloads program colors and repaints.
        /// </summary>
        public void ReloadProgramColors()
        {
            // The whole reload is clearing the substrate colour override and repainting; this
            // control stores no colours itself.
            _renderer.ResetSubstrateColor();
            Invalidate();
        }

        // ====================================================================
        // PAN / ZOOM / RESET
        // ====================================================================
        public void PanBy(float deltaX, float deltaY)
        {
            // Offsets are in client pixels and add up without limit until ResetPan sets them back
            // to zero.
            PanOffsetX += deltaX;
            PanOffsetY += deltaY;
            Invalidate();
        }

        public void ZoomAt(Point clientPoint, float zoomFactor)
        {
            // Zooming needs a model for the transform. NaN, infinite, zero and negative factors
            // are ignored because they would make the clamp and the later arithmetic meaningless.
            if (Apex?.Model == null || !float.IsFinite(zoomFactor) || zoomFactor <= 0f)
                return;

            var transform = ComputeViewTransform();
            // The world point under the cursor is taken with the old zoom so that it can be held
            // in place afterwards.
            var (worldX, worldY) = RenderCoordinateHelper.ScreenToWorld(clientPoint, transform);

            // Example: at Zoom 10, a wheel-up factor of 1.1 gives 11, which is clamped back to 10.
            // The difference is zero, so the method returns before it touches the pan.
            float newZoom = Math.Clamp(Zoom * zoomFactor, 0.05f, 10f);
            if (Math.Abs(newZoom - Zoom) < float.Epsilon)
                return;

            Zoom = newZoom;

            var updatedTransform = ComputeViewTransform();
            // Projects the same world point with the new transform. Y is negated because world Y
            // grows upward while screen Y grows downward.
            float screenX = (float)(worldX * updatedTransform.Scale + updatedTransform.OffsetX);
            float screenY = (float)(-worldY * updatedTransform.Scale + updatedTransform.OffsetY);

            // The gap between the cursor and the projected point is added to the pan. Example:
            // with the cursor at (400, 300) and the point now drawn at (440, 320), PanOffsetX
            // drops by 40 and PanOffsetY by 20, pulling the point back toward the cursor.
            PanOffsetX += clientPoint.X - screenX;
            PanOffsetY += clientPoint.Y - screenY;
            Invalidate();
        }

        public void ResetPan()
        {
            PanOffsetX = 0.0f;
            PanOffsetY = 0.0f;
            Invalidate();
        }

        // ====================================================================
        // MANUAL GAP MODE API
        // ====================================================================
        public event EventHandler<ManualGapRequestedEventArgs>? ManualGapRequested;
        /// <summary>
        /// Raised from OnMouseMove with the snapped world position while pin mode is active and the
        /// position is not frozen.
        /// </summary>
        public event EventHandler<AlignmentPinsPreviewEventArgs>? AlignmentPinsPreviewRequested;
        /// <summary>
        /// Raised on the left click that freezes the pin position. It carries the unsnapped world
        /// position of that click.
        /// </summary>
        public event EventHandler<AlignmentPinsCommitEventArgs>? AlignmentPinsCommitRequested;

        /// <summary>
        /// Carries the world coordinates of a left click from OnMouseDown; they are not snapped to
        /// the grid.
        /// </summary>
        public class ManualGapRequestedEventArgs : EventArgs
        {
            public (double x, double y) WorldPosition { get; }
            public ManualGapRequestedEventArgs((double, double) worldPos)
            {
                WorldPosition = worldPos;
            }
        }


        public sealed class AlignmentPinsPreviewEventArgs : EventArgs
        {
            public (double xMm, double yMm) WorldPosition { get; }
            public AlignmentPinsForm.AlignmentPinMode PinMode { get; }

            public AlignmentPinsPreviewEventArgs((double xMm, double yMm) worldPos, AlignmentPinsForm.AlignmentPinMode pinMode)
            {
                WorldPosition = worldPos;
                PinMode = pinMode;
            }
        }

        public sealed class AlignmentPinsCommitEventArgs : EventArgs
        {
            public (double xMm, double yMm) WorldPosition { get; }

            public AlignmentPinsCommitEventArgs((double xMm, double yMm) worldPos)
            {
                WorldPosition = worldPos;
            }
        }

        /// <summary>
        /// Only sets the flag. The next left click then raises ManualGapRequested, provided Apex
        /// has an edge cut. Mouse moves do not update the pin preview while the flag is set.
        /// </summary>
        public void BeginManualEdgeGapMode()
        {
            IsManualEdgeGapMode = true;
        }

        public void EndManualEdgeGapMode()
        {
            IsManualEdgeGapMode = false;
        }


        /// <summary>
        /// Starts free pin placement. It clears the freeze so mouse moves drive the preview again,
        /// and tells the renderer to show the preview with the current mode and diameter.
        /// </summary>
        public void BeginAlignmentPinsMode()
        {
            IsAlignmentPinsMode = true;
            _alignmentPinsFrozen = false;
            _renderer.SetAlignmentPinsPreview(true, AlignmentPinMode, AlignmentPinDiameter);
        }

        /// <summary>
        /// Switches from free placement to a fixed set of points. Pin mode is turned off, so mouse
        /// moves and clicks no longer change the preview. The mode and diameter are stored so that
        /// later SetAlignmentPinsPreview calls reuse them.
        /// </summary>
        public void ShowAlignmentPinsPreview(IReadOnlyList<PointF> points, float pinDiameter, AlignmentPinsForm.AlignmentPinMode mode)
        {
            IsAlignmentPinsMode = false;
            _alignmentPinsFrozen = false;
            AlignmentPinMode = mode;
            AlignmentPinDiameter = pinDiameter;
            _renderer.SetAlignmentPinsPreviewPoints(points, pinDiameter, mode);
            Invalidate();
        }

        /// <summary>
        /// Re-enters free placement and places the cursor at the anchor, unsnapped, so the preview
        /// appears there before the mouse moves.
        /// </summary>
        public void RestoreAlignmentPinsFreeDrawPreview(PointF anchor)
        {
            BeginAlignmentPinsMode();
            _lastMouseWorld = anchor;
            _renderer.UpdateAlignmentMouse(anchor);
            Invalidate();
        }

        public void EndAlignmentPinsMode()
        {
            // The freeze flag is left as it is; BeginAlignmentPinsMode clears it on the next
            // start.
            IsAlignmentPinsMode = false;
            _renderer.SetAlignmentPinsPreview(false, AlignmentPinMode, AlignmentPinDiameter);
            Invalidate();
        }

        // ====================================================================
        // MOUSE EVENT OVERRIDES
        // ====================================================================
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Taking focus on any click lets the control receive mouse wheel input.
            Focus();

            if (e.Button == MouseButtons.Middle)
            {
                // The middle button starts panning in any mode. Capture keeps move and up events
                // arriving even when the pointer leaves the control.
                _isPanning = true;
                _lastPanMouse = e.Location;
                Capture = true;
                Cursor = Cursors.SizeAll;
                return;
            }

            if (e.Button != MouseButtons.Left)
                return;

            // Left clicks only matter in gap or pin mode. Gap mode is checked first, so it takes
            // precedence when both flags are set.
            if (!IsManualEdgeGapMode && !IsAlignmentPinsMode)
                return;

            if (Apex == null || Apex.Model == null)
                return;

            var transform = ComputeViewTransform();

            // Compute world position for the left-click
            var (worldX, worldY) = RenderCoordinateHelper.ScreenToWorld(e.Location, transform);

            if (IsManualEdgeGapMode)
            {
                if(Apex.EdgeCut == null)
                    return;

                ManualGapRequested?.Invoke(this,
                    new ManualGapRequestedEventArgs((worldX, worldY)));
                return;
            }
           
            if (IsAlignmentPinsMode)
            {
                // Each click toggles the freeze. The first click freezes and raises
                // AlignmentPinsCommitRequested; the second unfreezes without an event, so mouse
                // moves resume the preview.
                _alignmentPinsFrozen = !_alignmentPinsFrozen;
                if (_alignmentPinsFrozen)
                {
                    AlignmentPinsCommitRequested?.Invoke(this,
                        new AlignmentPinsCommitEventArgs((worldX, worldY)));
                }
                return;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);


            if (_isPanning)
            {
                // The step is the change from the previous move. For example, a last position of
                // (100, 80) and a new one of (112, 75) pans by (12, -5).
                int deltaX = e.X - _lastPanMouse.X;
                int deltaY = e.Y - _lastPanMouse.Y;
                _lastPanMouse = e.Location;
                PanBy(deltaX, deltaY);
                return;
            }

            // Outside panning, moves only matter for free pin placement that is not blocked by gap
            // mode or by a frozen position.
            if (!IsAlignmentPinsMode)
                return;

            if (IsManualEdgeGapMode)
                return;

            if (_alignmentPinsFrozen)
                return;

            if (Apex == null)
                return;

            var transform = ComputeViewTransform();
            var (wx, wy) = RenderCoordinateHelper.ScreenToWorld(e.Location, transform);

            (wx, wy) = (Math.Round(wx / 0.25) * 0.25, Math.Round(wy / 0.25) * 0.25);
            // The world position was just snapped to a 0.25 grid: 12.37 / 0.25 = 49.48 rounds to
            // 49, giving 12.25. Math.Round rounds halves to even, so 12.375 becomes 12.5 and
            // 12.125 becomes 12.0.
            _lastMouseWorld = new PointF((float)wx, (float)wy);
            _renderer.UpdateAlignmentMouse(_lastMouseWorld.Value);
            Invalidate();

            // Listeners receive the same snapped values as the renderer, after the repaint has
            // been queued.
            AlignmentPinsPreviewRequested?.Invoke(this,
                    new AlignmentPinsPreviewEventArgs((wx, wy), AlignmentPinMode));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (e.Button == MouseButtons.Middle)
                EndPanning();
        }

        protected override void OnMouseCaptureChanged(EventArgs e)
        {
            base.OnMouseCaptureChanged(e);

            // Capture can be lost without a button release, for example when another window takes
            // it. Ending panning here keeps the control from staying stuck in pan mode.
            if (!Capture)
                EndPanning();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Taking focus on hover lets the wheel zoom this view without a click first.
            Focus();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            // InvertMouseWheelZoom flips the sign, so the opposite wheel direction zooms in. When
            // Apex is null, the setting counts as false.
            int wheelDelta = Apex?.ProgramSettings.InvertMouseWheelZoom == true ? -e.Delta : e.Delta;
            if (wheelDelta == 0)
                return;

            // Each wheel step scales the zoom by 1.1 or by 1/1.1 (about 0.909). One step each way
            // therefore returns to the same zoom unless the clamp stepped in.
            ZoomAt(e.Location, wheelDelta > 0 ? 1.1f : 1f / 1.1f);
        }

        private void EndPanning()
        {
            if (!_isPanning)
                return;

            // The flag is cleared before capture is released because releasing capture calls
            // OnMouseCaptureChanged. That handler re-enters this method, which must then stop at
            // the guard.
            _isPanning = false;
            Capture = false;
            Cursor = Cursors.Default;
        }

        // ====================================================================
        // RENDERING
        // ====================================================================
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Without a model, a red NO MODEL line is drawn centred 20 pixels below the top in
            // place of the board.
            if (Apex == null || Apex.Model == null)
            {
                // No model loaded -> draw "NO MODEL" text
                using var fmt = new StringFormat
                {
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Near
                };

                e.Graphics.DrawString(
                    "NO MODEL",
                    SystemFonts.DefaultFont,
                    Brushes.Red,
                    new RectangleF(0, 20, ClientSize.Width, SystemFonts.DefaultFont.Height),
                    fmt);

                return;
            }

            // Draw the model
            _renderer.Draw(
                e.Graphics,
                ClientSize,
                Apex,
                ShowTopLayer,
                ShowBottomLayer,
                ShowDrillsOnly,
                PreviewDrillRegions,
                Zoom,
                ShowEdgeCutPreview,
                PanOffsetX,
                PanOffsetY);
        }

        /// <summary>
        /// Builds the client-to-world mapping from the client size, the model, the zoom, the raw
        /// substrate size and the pan. It reads Apex and its project session without checks, so
        /// every caller tests Apex first.
        /// </summary>
        private ViewTransform ComputeViewTransform()
        {
            var sessionState = Apex.ProjectSession.BoardDimensions;
            return ViewTransformCalculator.Compute(
                ClientSize,
                Apex.Model,
                Zoom,
                sessionState.RawSubstrateWidthMm,
                sessionState.RawSubstrateHeightMm,
                PanOffsetX,
                PanOffsetY);
        }


    }
}
