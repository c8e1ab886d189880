/*
 * Loads a surface measurement file, turns it into a map, a mesh and an automatic color scale, and
 * shows the result in the embedded viewport. The browse handler runs reader, mesh builder and
 * scale factory in that order, then fills the summary boxes and legend labels. Display controls
 * and the viewport's size only push settings and bounds into the view.
 */
using System.Globalization;
using FendaTor.Cnc.SurfaceMapping;
using FendaTor.Controls;

namespace FendaTor.Forms.Cnc;

public partial class SurfaceMapForm : Form
{
    /// <summary>
    /// Replaced together, and only after all three loading steps succeed, so a failed import keeps
    /// the previous surface.
    /// </summary>
    private SurfaceMap? _surfaceMap;
    private SurfaceMesh? _surfaceMesh;
    private SurfaceMapColorScale? _colorScale;

    public SurfaceMapForm()
    {
        InitializeComponent();

        // Wired after InitializeComponent, so the designer's initial values raise no change
        // events.
        btnBrowseCsv.Click += btnBrowseCsv_Click;
        cbShowMesh.CheckedChanged += DisplayOptionChanged;
        cbShowWireframe.CheckedChanged += DisplayOptionChanged;
        cbShowPoints.CheckedChanged += DisplayOptionChanged;
        cmbView.SelectedIndexChanged += DisplayOptionChanged;
        numZExaggeration.ValueChanged += DisplayOptionChanged;
        viewportHost.Resize += (_, _) => LayoutViewport();
        Shown += (_, _) => LayoutViewport();
    }

    private void btnBrowseCsv_Click(object? sender, EventArgs e)
    {
        using OpenFileDialog dialog = new()
        {
            Filter = "PlanetCNC surface map (*.csv;*.txt)|*.csv;*.txt|All files (*.*)|*.*",
            Title = "Open PlanetCNC surface measurement",
        };

        if (dialog.ShowDialog(this) != DialogResult.OK)
        {
            return;
        }

        try
        {
            SurfaceMap map = new PlanetCncSurfaceMapReader().Read(dialog.FileName);
            SurfaceMesh mesh = new SurfaceMeshBuilder().Build(map);
            SurfaceMapColorScale colorScale = SurfaceMapColorScale.CreateAuto(map);

            _surfaceMap = map;
            _surfaceMesh = mesh;
            _colorScale = colorScale;

            txtCsvFile.Text = dialog.FileName;
            // The boxes named for X, Y and Z headers show the point count, XY range and Z range.
            txtXHeader.Text = map.Points.Count.ToString(CultureInfo.CurrentCulture);
            txtYHeader.Text = $"X {Format(map.Bounds.MinX)} … {Format(map.Bounds.MaxX)} mm   |   Y {Format(map.Bounds.MinY)} … {Format(map.Bounds.MaxY)} mm";
            txtZHeader.Text = $"{Format(map.Bounds.MinZ)} … {Format(map.Bounds.MaxZ)} mm   (Δ {Format(map.Bounds.ZRange)} mm)";
            lblLow.Text = "Low  " + Format(colorScale.MinimumZ) + " mm";
            lblHigh.Text = "High  " + Format(colorScale.MaximumZ) + " mm";

            // View options are applied before SetSurface, so the new surface is first drawn with
            // the current settings.
            ApplyDisplayOptions();
            surfaceMapView.SetSurface(mesh, colorScale);
        }
        catch (Exception ex) when (ex is IOException or
                                      UnauthorizedAccessException or
                                      SurfaceMapCsvException or
                                      InvalidOperationException)
        {
            // Only these four exception kinds are reported; any other exception passes through
            // this handler.
            MessageBox.Show(this, ex.Message, "PlanetCNC surface-map import",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Up to three decimals in the current culture, e.g. 1.23456 gives "1.235" and 2.0 gives "2".
    /// </summary>
    private static string Format(double value) => value.ToString("0.###", CultureInfo.CurrentCulture);

    private void DisplayOptionChanged(object? sender, EventArgs e)
    {
        ApplyDisplayOptions();
    }

    private void ApplyDisplayOptions()
    {
        surfaceMapView.ShowSurface = cbShowMesh.Checked;
        surfaceMapView.ShowWireframe = cbShowWireframe.Checked;
        surfaceMapView.ShowProbePoints = cbShowPoints.Checked;
        // Index -1 (nothing selected yet) and 0 both mean Top.
        surfaceMapView.ViewMode = cmbView.SelectedIndex == 1
            ? SurfaceMapViewMode.Isometric
            : SurfaceMapViewMode.Top;
        surfaceMapView.ZExaggeration = (double)numZExaggeration.Value;
        surfaceMapView.Invalidate();
    }

    private void LayoutViewport()
    {
        // Fits a 16:9 view inside a 12 px margin and centers it; a client of 2024x929 gives
        // 2000x905, height 1125 is too tall, so height becomes 905 and width 1609.
        int availableWidth = Math.Max(0, viewportHost.ClientSize.Width - 24);
        int availableHeight = Math.Max(0, viewportHost.ClientSize.Height - 24);
        int width = availableWidth;
        int height = (int)Math.Round(width / 1.7777778f);
        if (height > availableHeight)
        {
            height = availableHeight;
            width = (int)Math.Round(height * 1.7777778f);
        }

        surfaceMapView.Bounds = new Rectangle(
            (viewportHost.ClientSize.Width - width) / 2,
            (viewportHost.ClientSize.Height - height) / 2,
            width,
            height);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            components?.Dispose();
        }
        base.Dispose(disposing);
    }
}
