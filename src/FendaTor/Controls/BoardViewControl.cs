/*
 * WinForms control that paints the board through a BoardRenderer it owns. It turns left clicks and
 * mouse moves into world-coordinate events for two modes, manual edge gaps and alignment pins.
 * Every paint reads the display flags, Zoom and Apex, and each mouse conversion feeds Apex, Zoom
 * and ClientSize to ViewTransformCalculator, so the mapping follows the current view. Modes are
 * switched with Begin/End method pairs, and the event handlers receive only positions and mode,
 * since the control itself never changes the model.
 */
using System.Drawing;
using System.Windows.Forms;
using FendaTor.Rendering;
using FendaTor.ViewModel;
using FendaTor.Regions;
using System;
using System.Collections.Generic;
using FendaTor.Core;
using State.Gcode;
using FendaTor.Cam.Tools;
using FendaTor.Geometry;
using Gerber;
using FendaTor.Cam.Toolpaths;
using BraleTia.Forms;

namespace FendaTor.Controls
{
    public sealed class BoardViewControl : UserControl
    {
        /// <summary>
        /// Hidden keeps the Windows Forms designer from writing this property into generated code;
        /// the same attribute on the properties below does the same.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public BoardViewModel Model { get; set; }

        /// <summary>
        /// DefaultValue only tells the designer which value to skip when serializing; the
        /// initializer sets the actual value.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool ShowDrillsOnly { get; set; } = false;

        /// <summary>
        /// The renderer keeps colors and alignment preview state between paints, so the methods
        /// below change it and usually request a repaint.
        /// </summary>
        private readonly BoardRenderer _renderer = new BoardRenderer();

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public IReadOnlyList<DrillRegion> PreviewDrillRegions { get; set; }

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public bool ShowEdgeCutPreview { get; set; } = false;

        /// <summary>
        /// Zoom affects both drawing and the mapping of clicks and moves; the edge cut preview sets
        /// it to 0.9 and ending the preview restores 1.
        /// </summary>
        [System.ComponentModel.DefaultValue(1f)]
        public float Zoom { get; set; } = 1.0f;

        /// <summary>
        /// Changed only through BeginManualEdgeGapMode and EndManualEdgeGapMode, and neither of
        /// them repaints.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public bool IsManualEdgeGapMode { get; private set; } = false;

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public bool ShowTopLayer { get; set; } = false;

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public bool ShowBottomLayer { get; set; } = false;

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public bool HideZones { get; set; } = false;

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public bool ShowTopMask { get; set; } = false;

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public bool ShowBottomMask { get; set; } = false;

        /// <summary>
        /// While null, painting shows a "NO MODEL" text, mouse input is ignored and
        /// CalculateContours does nothing.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public ApexClass Apex { get; set; } = null;

        [System.ComponentModel.DesignerSerializationVisibility(
        System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public double ManualGapSize { get; set; } = 1.0; // default 1 mm

        /// <summary>
        /// Double buffering avoids flicker from the repaint on every mouse move in pins mode.
        /// ResizeRedraw repaints the whole control on resize, because the view transform depends on
        /// ClientSize.
        /// </summary>
        public BoardViewControl()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = System.Drawing.Color.Gray;
        }

        // ==================== CALCULATE CONTOURS (called from main form) ====================
        public void CalculateContours(Tool tool, int extraPasses, int passOverlap, 
                                    CalcContoursForm.LayerSelection layer,
                                    FendaTor.Core.Settings.CutSide cutSide, double extraOffset)
        {
            if (Apex == null) return;

            Apex.CalculateContourToolpaths(
                tool: tool,
                extraPasses: extraPasses,
                passOverlap: passOverlap,
                layer: layer,
                cutSide: cutSide,
                extraOffset: extraOffset
            );

            // After the calculation, the substrate colors are set and the top layer is forced on
            // whatever layer was selected, so the result shows on the next paint.
            _renderer.SetSubstrateColor(
            copper:Color.FromArgb(186, 119, 57), // e.g. gold
            pcb:Color.FromArgb(128, 68, 13) // e.g. reddish brown
            );
            ShowTopLayer = true;

            Invalidate();
        }

        public void BeginEdgeCutPreview()
        {
            ShowEdgeCutPreview = true;
            // This zoom also changes the screen-to-world mapping used by clicks while the preview
            // is active.
            Zoom = 0.9f;
            // Tell renderer to draw full copper plate
            _renderer.FullCopperPlate(
                copper: Color.FromArgb(186, 119, 57) // e.g. gold
            );

            // Make substrate not visible during overlay mode
            _renderer.SetSubstrateColor(
                copper: Color.FromArgb(186, 119, 57),  // copper
                pcb: Color.FromArgb(186, 119, 57)
            );

            Invalidate();
        }

        public void EndEdgeCutPreview()
        {
            ShowEdgeCutPreview = false;
            // Zoom returns to 1, its initial value.
            Zoom = 1f;
            // Restore original substrate colors
            _renderer.ResetSubstrateColor();
            Invalidate();
        }

        /// <summary>
        /// Resets only the substrate colors and repaints; flags, zoom and modes keep their values.
        /// </summary>
        public void BoardReloadOnImport()
        {
            _renderer.ResetSubstrateColor();
            Invalidate();
        }

        // =================== MANUAL MODE ===================
        public void BeginManualEdgeGapMode(){IsManualEdgeGapMode = true;}

        public void EndManualEdgeGapMode(){IsManualEdgeGapMode = false;}

        /// <summary>
        /// Raised on a left click in manual gap mode, and only while Apex.EdgeCut is set; the
        /// position is not snapped.
        /// </summary>
        public event EventHandler<ManualGapRequestedEventArgs> ManualGapRequested;
        public class ManualGapRequestedEventArgs : EventArgs
        {
            public (double X,double y) WorldPosition { get; }
            public ManualGapRequestedEventArgs((double x, double y) worldPos) { WorldPosition = worldPos; }
        }

        // =================== ALIGNMENT PINS ===================
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public AlignmentPinsForm.AlignmentPinMode AlignmentPinMode { get; set; }

        /// <summary>
        /// Read only when pins mode begins or ends, so a change made during a session reaches the
        /// renderer at the next BeginAlignmentPinsMode.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public float AlignmentPinDiameter { get; set; }

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public bool IsAlignmentPinsMode { get; set; } = false;
        
        public sealed class AlignmentPinsPreviewEventArgs : EventArgs
        {
            public (double X, double Y) WorldPosition { get; }
            public AlignmentPinsForm.AlignmentPinMode PinMode { get; }

            public AlignmentPinsPreviewEventArgs(
                (double, double) worldPos,
                AlignmentPinsForm.AlignmentPinMode pinMode)
            {
                WorldPosition = worldPos;
                PinMode = pinMode;
            }
        }

        public event EventHandler<AlignmentPinsPreviewEventArgs>
        AlignmentPinsPreviewRequested;

        /// <summary>
        /// Carries the raw click position, while preview events carry the position snapped to 0.25.
        /// </summary>
        public sealed class AlignmentPinsCommitEventArgs : EventArgs
        {
            public (double X, double Y) WorldPosition { get; }

            public AlignmentPinsCommitEventArgs((double, double) worldPos)
            {
                WorldPosition = worldPos;
            }
        }
        public event EventHandler<AlignmentPinsCommitEventArgs>
        AlignmentPinsCommitRequested;

        /// <summary>
        /// Last snapped pointer position, set only on unfrozen moves in pins mode.
        /// </summary>
        private PointF? _lastMouseWorld;
        /// <summary>
        /// Flipped by each left click in pins mode; while true, mouse moves leave the preview where
        /// it is.
        /// </summary>
        private bool _alignmentPinsFrozen = false;

        // =================== MODE MANAGEMENT ===================
        public void BeginAlignmentPinsMode()
        {
            // No Invalidate here, so the preview appears on the next mouse move.
            // _alignmentPinsFrozen is reset, so a new session starts unfrozen.
            _alignmentPinsFrozen = false;
            IsAlignmentPinsMode = true;
            // The renderer receives the mode and diameter current at this call.
            _renderer.SetAlignmentPinsPreview(true, AlignmentPinMode, AlignmentPinDiameter);
        }

        public void EndAlignmentPinsMode()
        {
            IsAlignmentPinsMode = false;
            // Unlike the begin call, this repaints at once, so the preview disappears without
            // waiting for mouse movement.
            _renderer.SetAlignmentPinsPreview(false, AlignmentPinMode, AlignmentPinDiameter);
            Invalidate();
        }

        // =================== MOUSE HANDLING ===================
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (e.Button != MouseButtons.Left)
                return;

            // When both modes are on, the manual gap branch below takes precedence, and
            // OnMouseMove also stops preview updates.
            if (!IsManualEdgeGapMode && !IsAlignmentPinsMode)
                return;
            
            if (Apex == null)
                return;

            // The transform is rebuilt on each click from ClientSize, the model and Zoom, so a
            // resize or zoom change takes effect immediately.
            var vt = ViewTransformCalculator.Compute(ClientSize, Apex.Model, Zoom);
            var worldPos = RenderCoordinateHelper.ScreenToWorld(e.Location, vt);

            if (IsManualEdgeGapMode)
            {
                if (Apex.EdgeCut == null)
                    return;

                // request conversion - parent frame will perform request on EdgeCut object
                ManualGapRequested?.Invoke(this,new ManualGapRequestedEventArgs(worldPos));
            }
            else if (IsAlignmentPinsMode)
            {
                // Click toggles freeze/unfreeze
                _alignmentPinsFrozen = !_alignmentPinsFrozen;

                // Commit fires only on the click that freezes: the first click freezes and
                // commits, the second unfreezes silently, and the third commits again.
                if (_alignmentPinsFrozen)
                {
                    AlignmentPinsCommitRequested?.Invoke(
                        this,
                        new AlignmentPinsCommitEventArgs(worldPos));
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (!IsAlignmentPinsMode) return;
            if (IsManualEdgeGapMode) return;
            if (_alignmentPinsFrozen) return;

            // Normal preview update
            if (Apex == null)
                return;

            var vt = ViewTransformCalculator.Compute(ClientSize, Apex.Model, Zoom);
            var world = RenderCoordinateHelper.ScreenToWorld(e.Location, vt);

            // Snaps to a 0.25 grid: 10.13 gives 40.52 steps, rounded to 41, so 10.25. Math.Round
            // sends exact halves to the even step, so 10.125 becomes 10.0.
            world = (
                Math.Round(world.X / 0.25) * 0.25,
                Math.Round(world.Y / 0.25) * 0.25
            );
            
            // Store for renderer ONLY
            _lastMouseWorld = new PointF((float)world.X, (float)world.Y);
            
            _renderer.UpdateAlignmentMouse(_lastMouseWorld.Value);
            
            // Invalidate only queues a repaint, so the preview handlers below run before the
            // control is drawn again.
            Invalidate();

            // Fire preview event
            AlignmentPinsPreviewRequested?.Invoke(
                this,
                new AlignmentPinsPreviewEventArgs(
                    world,
                    AlignmentPinMode));
        }

        // =================== RENDERING ===================
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Draws red text at (20, 20) in the default font instead of the board.
            if (Apex == null)
            {
                e.Graphics.DrawString("NO MODEL", System.Drawing.SystemFonts.DefaultFont, Brushes.Red, 20, 20);
                return;
            }

            // Layer flags, drill preview regions, zoom and the edge cut flag are passed to the
            // renderer.
            _renderer.Draw(
                e.Graphics, 
                ClientSize, 
                Apex, 
                ShowTopLayer,
                ShowBottomLayer,
                ShowDrillsOnly,
                PreviewDrillRegions,
                Zoom,
                ShowEdgeCutPreview
                );
        }
    }
}
