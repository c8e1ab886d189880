/*
 * Moves calibration settings between the form's numeric and checkbox inputs and settings objects,
 * saves them through a settings service, and paints scaled previews of the matrix and overlap
 * toolpaths. ApplyCalibrationSettings fills the controls, and CreateCalibrationSettings reads them
 * back into a new object that SaveCalibrationSettings hands to the service. Both depend on
 * InitializeOverlapControlCollections having filled the two overlap control lists, because they
 * pair the lists by index. Both paint handlers share DrawStroke, which maps toolpath coordinates
 * with Y pointing up onto panel pixels with Y pointing down. Tab changes decide which action
 * buttons are enabled and what the status label says, gated first by the laser permission.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FendaTor.Cam.Toolpaths;
using FendaTor.Forms.FormHelpers;

namespace BraleTia.Forms
{
    public partial class LaserCalibrationForm : Form
    {
        /// <summary>
        /// Toggles every editable control anywhere inside the tab; labels and other non-input
        /// controls keep their current state.
        /// </summary>
        private static void SetTabInputsEnabled(TabPage tabPage, bool enabled)
        {
            SetEditableDescendantsEnabled(tabPage, enabled);
        }

        /// <summary>
        /// Depth-first walk: a container that is not one of the listed input types is left as it
        /// is, but its children are still visited, so a button inside a group box is reached.
        /// </summary>
        private static void SetEditableDescendantsEnabled(Control parent, bool enabled)
        {
            foreach (Control child in parent.Controls)
            {
                if (child is NumericUpDown or CheckBox or ComboBox or TextBox or Button)
                {
                    child.Enabled = enabled;
                }

                if (child.HasChildren)
                {
                    SetEditableDescendantsEnabled(child, enabled);
                }
            }
        }

        /// <summary>
        /// UseShellExecute must be true so the link opens in the default browser; without it
        /// Process.Start treats the link as an executable file name and fails.
        /// </summary>
        private void lblProLock_LinkClicked(object? sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
            {
                FileName = "https://vendor-site.example/#pricing",
                UseShellExecute = true
            });
        }

        private void ApplyCalibrationSettings(LaserCalibrationSettings settings)
        {
            SetNumericValue(numGlobalBeamDiameter, settings.BeamDiameter);

            LaserCalibrationMatrixSettings solderMask = settings.SolderMask;
            SetNumericValue(numPowerStart, solderMask.PowerStart);
            SetNumericValue(numPowerEnd, solderMask.PowerEnd);
            SetNumericValue(numPowerStep, solderMask.PowerInterval);
            SetNumericValue(numFeedStart, solderMask.FeedStart);
            SetNumericValue(numFeedEnd, solderMask.FeedEnd);
            SetNumericValue(numFeedStep, solderMask.FeedInterval);
            SetNumericValue(numPasses, solderMask.Passes);
            SetNumericValue(numLineWidth, solderMask.LineWidth);
            SetNumericValue(numPassOverlap, solderMask.PassOverlapPercent);

            LaserOverlapSettings overlap = settings.Overlap;
            SetNumericValue(numOverlapPower, overlap.PowerValue);
            SetNumericValue(numOverlapFeed, overlap.FeedRate);
            SetNumericValue(numOverlapLineWidth, overlap.LineWidth);
            SetNumericValue(numOverlapFeatureSpacing, overlap.FeatureSpacing);

            // Applies only as many samples as both lists hold: 6 saved samples and 4 inputs apply
            // the first 4, while 2 saved samples leave inputs 3 and 4 with their current values.
            // The checkbox list is indexed the same way, so it must be at least as long as the
            // percentage list.
            int sampleCount = Math.Min(overlap.Samples.Count, overlapPercentageInputs.Count);
            for (int index = 0; index < sampleCount; index++)
            {
                LaserOverlapSampleSettings sample = overlap.Samples[index];
                overlapEnabledInputs[index].Checked = sample.Enabled;
                SetNumericValue(overlapPercentageInputs[index], sample.OverlapPercent);
            }
        }

        /// <summary>
        /// Integer fields go through decimal.ToInt32, which drops the fraction toward zero, so 12.7
        /// becomes 12. Samples are built from every percentage input, paired with the checkbox at
        /// the same index, so the list always has one entry per input.
        /// </summary>
        private LaserCalibrationSettings CreateCalibrationSettings()
        {
            return new LaserCalibrationSettings
            {
                BeamDiameter = decimal.ToDouble(numGlobalBeamDiameter.Value),
                SolderMask = new LaserCalibrationMatrixSettings
                {
                    PowerStart = decimal.ToInt32(numPowerStart.Value),
                    PowerEnd = decimal.ToInt32(numPowerEnd.Value),
                    PowerInterval = decimal.ToInt32(numPowerStep.Value),
                    FeedStart = decimal.ToInt32(numFeedStart.Value),
                    FeedEnd = decimal.ToInt32(numFeedEnd.Value),
                    FeedInterval = decimal.ToInt32(numFeedStep.Value),
                    Passes = decimal.ToInt32(numPasses.Value),
                    LineWidth = decimal.ToDouble(numLineWidth.Value),
                    PassOverlapPercent = decimal.ToDouble(numPassOverlap.Value)
                },
                Overlap = new LaserOverlapSettings
                {
                    PowerValue = decimal.ToInt32(numOverlapPower.Value),
                    FeedRate = decimal.ToInt32(numOverlapFeed.Value),
                    LineWidth = decimal.ToDouble(numOverlapLineWidth.Value),
                    FeatureSpacing = decimal.ToDouble(numOverlapFeatureSpacing.Value),
                    Samples = overlapPercentageInputs.Select((input, index) => new LaserOverlapSampleSettings
                    {
                        Enabled = overlapEnabledInputs[index].Checked,
                        OverlapPercent = decimal.ToDouble(input.Value)
                    }).ToList()
                }
            };
        }

        /// <summary>
        /// Success is silent. On failure a warning box appears only when the service returns
        /// non-blank text, so a failed save with an empty message shows nothing.
        /// </summary>
        private void SaveCalibrationSettings()
        {
            var settings = CreateCalibrationSettings();
            if (LaserCalibrationSettingsService.TrySave(settings, out string? message))
            {
                return;
            }

            if (!string.IsNullOrWhiteSpace(message))
            {
                MessageBox.Show(this, message, "Laser calibration settings", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void pnlPreview_Paint(object? sender, PaintEventArgs e)
        {
            FendaTor.Cam.Toolpaths.LaserCalibrationToolpath? calibration = _calibrationToolpath;
            // Without a toolpath, or with a zero or negative size, nothing is drawn; this also
            // keeps the scale division below from dividing by zero.
            if (calibration == null || calibration.Width <= 0d || calibration.Height <= 0d)
            {
                return;
            }

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            float previewPadding = 24f;
            // Max(1f, …) keeps the usable area positive when the panel is smaller than the two
            // paddings, so the scale never becomes zero or negative.
            float availableWidth = Math.Max(1f, pnlPreview.ClientSize.Width - previewPadding * 2f);
            float availableHeight = Math.Max(1f, pnlPreview.ClientSize.Height - previewPadding * 2f);
            // Taking the smaller ratio fits the whole toolpath and keeps its aspect ratio.
            // Example: a 448×248 panel leaves 400×200; a 100×20 toolpath gives min(4, 10) = 4, a
            // 400×80 drawing, offsetX (448−400)/2 = 24 and offsetY (248−80)/2 = 84.
            float scale = Math.Min(availableWidth / (float)calibration.Width, availableHeight / (float)calibration.Height);
            float drawingWidth = (float)calibration.Width * scale;
            float drawingHeight = (float)calibration.Height * scale;
            float offsetX = (pnlPreview.ClientSize.Width - drawingWidth) / 2f;
            float offsetY = (pnlPreview.ClientSize.Height - drawingHeight) / 2f;

            // Both pens are disposed when the method ends. Feed labels and dividers use the grey
            // pen; power marks use the pen with colour (0, 120, 215).
            using var calWhitePen = new Pen(Color.FromArgb(70, 70, 74), 1.5f);
            using var calRedPen = new Pen(Color.FromArgb(0, 120, 215), 1.5f);
            foreach (FendaTor.Cam.Toolpaths.LaserCalibrationRow row in calibration.Rows)
            {
                DrawMark(e.Graphics, row.FeedLabel, calWhitePen, scale, offsetX, offsetY, drawingHeight);
                DrawMark(e.Graphics, row.Divider, calWhitePen, scale, offsetX, offsetY, drawingHeight);
                foreach (FendaTor.Cam.Toolpaths.LaserCalibrationMark powerMark in row.PowerMarks)
                {
                    DrawMark(e.Graphics, powerMark, calRedPen, scale, offsetX, offsetY, drawingHeight);
                }
            }
        }

        /// <summary>
        /// Draws each stroke of one mark with the shared scale and offsets; the mark adds no
        /// transform of its own.
        /// </summary>
        private static void DrawMark(Graphics graphics, FendaTor.Cam.Toolpaths.LaserCalibrationMark mark, Pen pen, float scale, float offsetX, float offsetY, float drawingHeight)
        {
            foreach (FendaTor.Cam.Toolpaths.LaserCalibrationStroke stroke in mark.Strokes)
            {
                DrawStroke(graphics, stroke, pen, scale, offsetX, offsetY, drawingHeight);
            }
        }

        private static void DrawStroke(Graphics graphics, FendaTor.Cam.Toolpaths.LaserCalibrationStroke stroke, Pen pen, float scale, float offsetX, float offsetY, float drawingHeight)
        {
            // DrawLines needs at least two points to form a segment, so empty and single-point
            // strokes are skipped.
            if (stroke.Points.Count < 2)
            {
                return;
            }

            // Flips Y so that toolpath Y = 0 sits at the bottom of the drawing area. With the
            // example above, (0, 0) maps to (24, 164) and (100, 20) maps to (424, 84).
            var points = stroke.Points
                .Select(point => new PointF(offsetX + (float)point.X * scale, offsetY + drawingHeight - (float)point.Y * scale))
                .ToArray();
            graphics.DrawLines(pen, points);
        }

        private void pnlPreview_Resize(object? sender, EventArgs e)
        {
            // The layout is computed from ClientSize on every paint, so invalidating after a
            // resize is enough to refit and recentre the preview.
            pnlPreview.Invalidate();
        }

        /// <summary>
        /// Uses the same fit-and-centre math as the matrix preview; only the stroke source and the
        /// thinner 1.2 pen differ.
        /// </summary>
        private void pnlOverlapPreview_Paint(object? sender, PaintEventArgs e)
        {
            LaserOverlapCalibrationToolpath? calibration = _overlapToolpath;
            if (calibration == null || calibration.Width <= 0d || calibration.Height <= 0d)
            {
                return;
            }

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            float previewPadding = 24f;
            float availableWidth = Math.Max(1f, pnlOverlapPreview.ClientSize.Width - previewPadding * 2f);
            float availableHeight = Math.Max(1f, pnlOverlapPreview.ClientSize.Height - previewPadding * 2f);
            float scale = Math.Min(availableWidth / (float)calibration.Width, availableHeight / (float)calibration.Height);
            float drawingWidth = (float)calibration.Width * scale;
            float drawingHeight = (float)calibration.Height * scale;
            float offsetX = (pnlOverlapPreview.ClientSize.Width - drawingWidth) / 2f;
            float offsetY = (pnlOverlapPreview.ClientSize.Height - drawingHeight) / 2f;

            using var overlapPen = new Pen(Color.FromArgb(0, 120, 215), 1.2f);
            foreach (LaserOverlapCalibrationSample sample in calibration.Samples)
            {
                foreach (FendaTor.Cam.Toolpaths.LaserCalibrationStroke stroke in sample.Strokes)
                {
                    DrawStroke(e.Graphics, stroke, overlapPen, scale, offsetX, offsetY, drawingHeight);
                }
            }
        }

        private void pnlOverlapPreview_Resize(object? sender, EventArgs e)
        {
            pnlOverlapPreview.Invalidate();
        }
        /// <summary>
        /// The order of these arrays sets the index pairing used by the apply and create methods
        /// (numOverlap1 with cbOverlap1, and so on). Calling this more than once would append the
        /// controls again.
        /// </summary>
        private void InitializeOverlapControlCollections()
        {
            overlapPercentageInputs.AddRange([numOverlap1, numOverlap2, numOverlap3, numOverlap4]);
            overlapEnabledInputs.AddRange([cbOverlap1, cbOverlap2, cbOverlap3, cbOverlap4]);
        }

        private void calibrationTabs_SelectedIndexChanged(object? sender, EventArgs e)
        {
            // Without laser permission all three action buttons are disabled whatever tab is
            // selected, and the return keeps the per-tab logic below from enabling them again.
            if (!_apex.Limits.AllowLaser)
            {
                btnCalculate.Enabled = false;
                btnGenerate.Enabled = false;
                btnReset.Enabled = false;
                lblStatus.ForeColor = Color.DarkOrange;
                lblStatus.Text = "Laser Calibration is a FendaTor Pro feature. The calibration tabs are available as a read-only preview.";
                return;
            }

            // Calculate works on the solder mask, overlap and ablation calculator tabs, but
            // Generate stays off on the calculator tab because that tab produces no G-code.
            bool supported = calibrationTabs.SelectedTab == tabSolderMask || calibrationTabs.SelectedTab == tabOverlap || calibrationTabs.SelectedTab == tabAblationCalculator;
            btnCalculate.Enabled = supported;
            btnGenerate.Enabled = supported && calibrationTabs.SelectedTab != tabAblationCalculator;

            if (calibrationTabs.SelectedTab == tabAblationCalculator)
            {
                lblStatus.ForeColor = Color.DarkOrange;
                lblStatus.Text = "Estimated raster energy calculator — no G-code is generated from this tab.";
            }
            else if (calibrationTabs.SelectedTab == tabOverlap)
            {
                lblStatus.ForeColor = Color.DarkOrange;
                lblStatus.Text = "Set the known laser values and click Calculate to build the overlap coupon.";
            }
            else if (!supported)
            {
                // Reached for any tab outside the three supported ones.
                lblStatus.ForeColor = Color.DarkOrange;
                lblStatus.Text = "Prototype tab — calculation and G-code generation are not connected yet.";
            }
            else
            {
                lblStatus.ForeColor = Color.DarkOrange;
                lblStatus.Text = "Set the calibration ranges and click Calculate to build the vector matrix.";
            }
        }

        private void overlapEnabled_CheckedChanged(object? sender, EventArgs e)
        {
            // Each checkbox enables only its own percentage input; a sender that matches none of
            // the four changes nothing.
            if (sender == cbOverlap1) numOverlap1.Enabled = cbOverlap1.Checked;
            else if (sender == cbOverlap2) numOverlap2.Enabled = cbOverlap2.Checked;
            else if (sender == cbOverlap3) numOverlap3.Enabled = cbOverlap3.Checked;
            else if (sender == cbOverlap4) numOverlap4.Enabled = cbOverlap4.Checked;
        }

        private void btnReset_Click(object? sender, EventArgs e)
        {
            // On the ablation calculator tab only that tab's inputs are reset, and the matrix and
            // overlap settings are left untouched.
            if (calibrationTabs.SelectedTab == tabAblationCalculator)
            {
                ResetAblationCalculatorInputs();
                return;
            }

            // Defaults are reloaded before the preview state is cleared, so the next Calculate
            // starts from the restored inputs.
            LoadDraftDefaults();
            ResetPreviewState();
        }

        private void btnClose_Click(object? sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
