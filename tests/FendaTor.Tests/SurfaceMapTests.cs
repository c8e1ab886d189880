using FendaTor.Cnc.SurfaceMapping;
using FendaTor.Controls;
using FendaTor.Forms.Cnc;
using Xunit;

namespace FendaTor.Tests;

[Collection("AppData")]
public class SurfaceMapTests
{
    private static string DataFile(string name) =>
        Path.Combine(AppContext.BaseDirectory, "TestData", "SurfaceMap", name);

    [Fact]
    public void PlanetCncProbeFileBecomesSurfaceMapInTheForm()
    {
        // The form's import: reader, mesh builder, automatic colour scale, then the view.
        SurfaceMap map = new PlanetCncSurfaceMapReader().Read(DataFile("probe_4x3.txt"));
        SurfaceMesh mesh = new SurfaceMeshBuilder().Build(map);
        SurfaceMapColorScale scale = SurfaceMapColorScale.CreateAuto(map);

        Assert.Equal(12, map.Points.Count);
        Assert.Equal(4, mesh.Columns);
        Assert.Equal(3, mesh.Rows);
        Assert.Equal(2 * 3 * 2, mesh.Triangles.Count);
        Assert.Equal(-0.12, map.Bounds.MinZ, 6);
        Assert.Equal(0.2, map.Bounds.MaxZ, 6);
        Assert.Equal(30, map.Bounds.MaxX, 6);
        Assert.Equal(0.04, scale.NeutralZ, 6);

        TestSupport.UseTemporaryAppData();
        TestSupport.RunSta(() =>
        {
            using var form = new SurfaceMapForm();
            form.Show();
            var view = FindControl<SurfaceMapViewControl>(form);
            view.SetSurface(mesh, scale);
            view.Refresh();
            Application.DoEvents();
            form.Close();
        });
    }

    [Fact]
    public void ProbeFileThatIsNotAFullGridIsRefused()
    {
        // One point of the 4 x 3 grid is missing: the form shows this message.
        SurfaceMap map = new PlanetCncSurfaceMapReader().Read(DataFile("probe_missing_point.txt"));
        var error = Assert.Throws<InvalidOperationException>(() => new SurfaceMeshBuilder().Build(map));
        Assert.Contains("4 × 3 probe grid requires 12 points, but the map contains 11", error.Message);

        // A line that is not X.. Y.. Z.. stops the reader at that line.
        var lineError = Assert.Throws<SurfaceMapCsvException>(() =>
            new PlanetCncSurfaceMapReader().Read(new StringReader("X0 Y0 Z0\n# probe\nX1 Y0\n")));
        Assert.Equal(3, lineError.LineNumber);
    }

    private static T FindControl<T>(Control parent) where T : Control
    {
        foreach (Control child in parent.Controls)
        {
            if (child is T match)
                return match;
            if (child.HasChildren && FindControl<T>(child) is T nested)
                return nested;
        }
        return null!;
    }
}
