/*
 * Lets the user set laser silkscreen parameters, pick a board side and a strategy, and build
 * silkscreen toolpaths into the shared project object. On load the controls are filled from the
 * stored silkscreen defaults, and the form is locked when the limits disallow laser work.
 * Calculate writes the control values back to those defaults, clears the shared toolpath list,
 * builds one toolpath per selected side from either that side's primitives or its surfaces, and
 * asks the board view to repaint. Reset restores the defaults into the controls and clears the
 * toolpaths.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FendaTor.Cam.Toolpaths;
using FendaTor.Controls;
using FendaTor.Core;
using FendaTor.Core.Settings;
using FendaTor.Forms.FormHelpers;

namespace BraleTia.Forms;

public partial class SilkscreenForm : Form
{
    private readonly ApexClass _apex;
    private readonly BoardViewControl _boardView;
    private readonly LaserAblationDefaults _laserDefaults;
    private readonly LaserSilkscreenDefaults _silkscreenDefaults;

    public SilkscreenForm(ApexClass apex, BoardViewControl boardView)
    {
        InitializeComponent();

        _apex = apex ?? throw new ArgumentNullException(nameof(apex));
        _boardView = boardView ?? throw new ArgumentNullException(nameof(boardView));
        // Both default objects are read once here, so Load, Reset and SaveSettings all work on the
        // same instances for the form's lifetime.
        _laserDefaults = _apex.CuttingDefaults.LaserAblation;
        _silkscreenDefaults = _laserDefaults.Silkscreen;

        FormDisplayHelper.ConfigureResponsiveForm(
            this,
            new Size(920, 650),
            new Size(760, 560),
            0.92);
        FormDisplayHelper.ConfigurePreviewCard(this, imagePreviewLayout, previewCard, 280, 220);

        // All three side buttons share one handler, which refreshes the Calculate button and the
        // status text.
        rbAllLayers.CheckedChanged += LayerSelection_CheckedChanged;
        rbTopLayer.CheckedChanged += LayerSelection_CheckedChanged;
        rbBottomLayer.CheckedChanged += LayerSelection_CheckedChanged;
        btnCalculate.Click += btnCalculate_Click;
        btnReset.Click += btnReset_Click;
        btnClose.Click += btnClose_Click;
        Load += SilkscreenForm_Load;
    }

    private void SilkscreenForm_Load(object? sender, EventArgs e)
    {
        rbAllLayers.Checked = true;
        var strategies = Enum.GetValues<SilkscreenStrategy>();
        cmbStrategy.DataSource = strategies;
        // A stored strategy that is not among the enum's defined values falls back to the first
        // one, so the combo box never starts empty.
        cmbStrategy.SelectedItem = strategies.Contains(_silkscreenDefaults.Strategy)
            ? _silkscreenDefaults.Strategy
            : strategies[0];
        SetNumericValue(numBeamDiameter, _silkscreenDefaults.BeamDiameter);
        SetNumericValue(numWidthOverride, _silkscreenDefaults.WidthOverride);
        SetNumericValue(numPassOverlap, _silkscreenDefaults.PassOverlapPercent);
        SetNumericValue(numPasses, _silkscreenDefaults.Passes);
        SetNumericValue(numPower, _silkscreenDefaults.PowerValue);
        SetNumericValue(numFeed, _silkscreenDefaults.FeedRate);
        SetNumericValue(numLaserZDelta, _silkscreenDefaults.LaserZDelta);
        cbApplyLaserHeadOffset.Checked = false;
        UpdateLaserHeadOffsetText();

        // When laser work is disallowed, the lock panel is shown and the settings are disabled.
        // Calculate is enabled only if laser work is allowed and the chosen side has artwork.
        var allowed = _apex.Limits.AllowLaser;
        tableLaserLock.Visible = !allowed;
        settingsLayout.Enabled = allowed;
        btnCalculate.Enabled = allowed && HasSelectedArtwork();

        UpdateArtworkStatus();
    }

    private void LayerSelection_CheckedChanged(object? sender, EventArgs e)
    {
        // Switching radio buttons raises CheckedChanged on both the old and the new button;
        // skipping the unchecked sender makes the update run once per switch. Changes made before
        // the window handle exists are ignored.
        if (!IsHandleCreated || sender is RadioButton { Checked: false })
            return;

        btnCalculate.Enabled = _apex.Limits.AllowLaser && HasSelectedArtwork();
        UpdateArtworkStatus();
    }

    private void btnCalculate_Click(object? sender, EventArgs e)
    {
        if (!_apex.Limits.AllowLaser)
            return;

        // This check also guarantees that Model is non-null, which the unguarded Model accesses
        // below rely on.
        if (!HasSelectedArtwork())
        {
            MessageBox.Show(
                this,
                "The selected board side does not contain silkscreen artwork.",
                "No Silkscreen Artwork",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
            return;
        }

        // The settings are saved before building, so the values used for this run become the new
        // defaults.
        SaveSettings();
        // The list is cleared first, so an earlier result for an unselected side does not stay on
        // the board.
        _apex.SilkscreenToolpaths.Clear();

        // With All Layers checked, both blocks run: front artwork is labeled "F.Cu" and back
        // artwork "B.Cu". A missing surface set is replaced with an empty list, which AddToolpath
        // then skips.
        if (rbAllLayers.Checked || rbTopLayer.Checked)
        {
            AddToolpath(
                _apex.Model.Silkscreen.Front,
                _apex.SilkscreenSurfaces?.Top ?? new List<FendaTor.Regions.SilkscreenSurface>(),
                "F.Cu");
        }

        if (rbAllLayers.Checked || rbBottomLayer.Checked)
        {
            AddToolpath(
                _apex.Model.Silkscreen.Back,
                _apex.SilkscreenSurfaces?.Bottom ?? new List<FendaTor.Regions.SilkscreenSurface>(),
                "B.Cu");
        }

        // Only toolpaths with at least one stroke are added, so this total counts strokes across
        // the sides that produced output.
        var strokeCount = _apex.SilkscreenToolpaths.Sum(toolpath => toolpath.Strokes.Count);
        // If no item is selected, the cast falls back to the enum value 0.
        var strategy = (SilkscreenStrategy)(cmbStrategy.SelectedItem as SilkscreenStrategy? ?? 0);
        var artworkDescription = strategy switch
        {
            SilkscreenStrategy.Centerline => "centerline stroke(s)",
            SilkscreenStrategy.SurfaceRemoval => "surface-removal contour(s)",
            _ => "stencil contour(s)"
        };
        lblStatus.Text = $"Silkscreen toolpaths calculated: {strokeCount} {artworkDescription}.";
        lblStatus.ForeColor = Color.Green;
        _boardView.Invalidate();
    }

    private void btnReset_Click(object? sender, EventArgs e)
    {
        SetNumericValue(numBeamDiameter, _silkscreenDefaults.BeamDiameter);
        SetNumericValue(numWidthOverride, _silkscreenDefaults.WidthOverride);
        SetNumericValue(numPassOverlap, _silkscreenDefaults.PassOverlapPercent);
        SetNumericValue(numPasses, _silkscreenDefaults.Passes);
        SetNumericValue(numPower, _silkscreenDefaults.PowerValue);
        SetNumericValue(numFeed, _silkscreenDefaults.FeedRate);
        SetNumericValue(numLaserZDelta, _silkscreenDefaults.LaserZDelta);
        cbApplyLaserHeadOffset.Checked = false;
        UpdateLaserHeadOffsetText();
        rbAllLayers.Checked = true;
        cmbStrategy.SelectedItem = _silkscreenDefaults.Strategy;
        _apex.SilkscreenToolpaths.Clear();
        UpdateArtworkStatus();
        _boardView.Invalidate();
    }

    private void AddToolpath(
        IReadOnlyList<FendaTor.Geometry.Silkscreen.SilkscreenPrimitive> primitives,
        IReadOnlyList<FendaTor.Regions.SilkscreenSurface> surfaces,
        string layer)
    {
        // Surface removal needs the side's surfaces, and every other strategy needs its
        // primitives. A side that lacks the input for the chosen strategy is skipped without
        // building anything.
        var strategy = (SilkscreenStrategy)(cmbStrategy.SelectedItem as SilkscreenStrategy? ?? 0);
        if (strategy == SilkscreenStrategy.SurfaceRemoval ? surfaces.Count == 0 : primitives.Count == 0)
            return;

        SilkscreenToolpath toolpath = strategy == SilkscreenStrategy.SurfaceRemoval
            ? SilkscreenToolpathBuilder.BuildSurfaceRemoval(
                surfaces,
                layer,
                (double)numBeamDiameter.Value,
                (double)numWidthOverride.Value,
                (double)numPassOverlap.Value,
                (int)numPasses.Value,
                (double)numPower.Value,
                (double)numFeed.Value,
                (double)numLaserZDelta.Value)
            : SilkscreenToolpathBuilder.Build(
                primitives,
                layer,
                strategy,
                (double)numBeamDiameter.Value,
                (double)numWidthOverride.Value,
                (double)numPassOverlap.Value,
                (int)numPasses.Value,
                (double)numPower.Value,
                (double)numFeed.Value,
                (double)numLaserZDelta.Value);

        // The head offsets are always copied from the laser defaults; the checkbox only sets the
        // flag stored with them.
        toolpath.UseLaserHeadOffset = cbApplyLaserHeadOffset.Checked;
        toolpath.LaserHeadOffsetX = _laserDefaults.LaserHeadOffsetX;
        toolpath.LaserHeadOffsetY = _laserDefaults.LaserHeadOffsetY;
        // A toolpath with no strokes is dropped, so the shared list never holds empty entries.
        if (toolpath.Strokes.Count > 0)
            _apex.SilkscreenToolpaths.Add(toolpath);
    }

    private void btnClose_Click(object? sender, EventArgs e)
    {
        Close();
    }

    private void lnkLaserProOnly_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        // UseShellExecute lets the operating system open the link target with its default handler.
        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
        {
            FileName = "https://www.vendor.example/#pricing",
            UseShellExecute = true
        });
    }

    private bool HasSelectedArtwork()
    {
        if (_apex.Model is null)
            return false;

        // The selected radio button picks which side is checked. With All Layers, either side
        // having primitives is enough.
        if (rbTopLayer.Checked)
            return _apex.Model.Silkscreen.Front.Count > 0;

        if (rbBottomLayer.Checked)
            return _apex.Model.Silkscreen.Back.Count > 0;

        return _apex.Model.Silkscreen.Front.Count > 0 ||
               _apex.Model.Silkscreen.Back.Count > 0;
    }

    private void UpdateArtworkStatus()
    {
        // Counts are shown as 0 when no model is loaded.
        var frontCount = _apex.Model?.Silkscreen.Front.Count ?? 0;
        var backCount = _apex.Model?.Silkscreen.Back.Count ?? 0;
        lblArtwork.Text = $"Detected artwork: {frontCount} top primitive(s), {backCount} bottom primitive(s).";

        // The laser lock message takes precedence, so the artwork message appears only when laser
        // work is allowed.
        if (!_apex.Limits.AllowLaser)
        {
            lblStatus.Text = "Laser silkscreen marking is available only in FendaTor Pro.";
            lblStatus.ForeColor = Color.DarkOrange;
            return;
        }

        if (!HasSelectedArtwork())
        {
            lblStatus.Text = "No silkscreen artwork is available for the selected board side.";
            lblStatus.ForeColor = Color.DarkRed;
            return;
        }

        lblStatus.Text = "Silkscreen artwork detected. Laser toolpath generation is the next geometry step.";
        lblStatus.ForeColor = Color.DarkOrange;
    }

    private void SaveSettings()
    {
        // Reads the same values AddToolpath uses, so the stored defaults match the last
        // calculation.
        _silkscreenDefaults.Strategy = (SilkscreenStrategy)(cmbStrategy.SelectedItem as SilkscreenStrategy? ?? 0);
        _silkscreenDefaults.BeamDiameter = (double)numBeamDiameter.Value;
        _silkscreenDefaults.WidthOverride = (double)numWidthOverride.Value;
        _silkscreenDefaults.PassOverlapPercent = (double)numPassOverlap.Value;
        _silkscreenDefaults.Passes = (int)numPasses.Value;
        _silkscreenDefaults.PowerValue = (double)numPower.Value;
        _silkscreenDefaults.FeedRate = (double)numFeed.Value;
        _silkscreenDefaults.LaserZDelta = (double)numLaserZDelta.Value;
    }

    private void UpdateLaserHeadOffsetText()
    {
        // The custom format gives positives a plus sign and drops trailing zeros, while zero shows
        // three decimals: 1.25 becomes "+1.25", -0.5 becomes "-0.5", and 0 becomes "0.000".
        cbApplyLaserHeadOffset.Text =
            "Apply Laser Head Offset " +
            $"(X {_laserDefaults.LaserHeadOffsetX:+0.###;-0.###;0.000} mm, " +
            $"Y {_laserDefaults.LaserHeadOffsetY:+0.###;-0.###;0.000} mm)";
    }

    private static void SetNumericValue(NumericUpDown control, double value)
    {
        // Stored defaults may lie outside a control's range, and NumericUpDown rejects such
        // values, so the value is clamped first. For example, 150 on a control limited to 0 to 100
        // is set to 100.
        var decimalValue = (decimal)value;
        control.Value = Math.Clamp(decimalValue, control.Minimum, control.Maximum);
    }
}
