using FendaTor.Cam.Manufacturing;
using FendaTor.Cam.Tools;
using FendaTor.Core;
using FendaTor.ErrorHandling;
using FendaTor.Geometry;
using FendaTor.Geometry.Silkscreen;
using FendaTor.Parser;
using FendaTor.Regions;
using FendaTor.Utils;
using FendaTor.Walker;
using Xunit;

namespace FendaTor.Tests;

/// <summary>
/// A KiCad board and a Gerber set of the same 50 x 30 mm board, read as the main window reads them
/// (ApexClass.LoadKicad, SetImportContext + LoadGerbers). World coordinates are Y-up, so KiCad's
/// (115, 115) is (115, -115).
/// </summary>
[Collection("AppData")]
public class ImportTests
{
    private static readonly string Dir = Path.Combine(AppContext.BaseDirectory, "TestData", "Import");

    private static ApexClass LoadKicad(string path)
    {
        TestSupport.UseTemporaryAppData();
        var apex = new ApexClass();
        apex.LoadKicad(path);
        return apex;
    }

    [Fact]
    public void KiCadBoardBecomesModelWithCopperDrillsAndSilkscreen()
    {
        var apex = LoadKicad(Path.Combine(Dir, "demo.kicad_pcb"));

        Assert.Equal(50, apex.BoardWidth, 3);
        Assert.Equal(30, apex.BoardHeight, 3);
        Assert.True(apex.HasBoardOutline);
        Assert.Equal((9, 1, 9, 1, 1), (apex.Model.Pads.Count, apex.Model.Vias.Count, apex.Model.Segments.Count, apex.Model.ArcSegments.Count, apex.Model.Zones.Count));
        Assert.Equal(new[] { "0.4x1", "0.8x2", "1x2", "3.2x1" }, apex.DrillRegions.Select(r => $"{r.NominalDiameter}x{r.Holes.Count}"));

        // Tracks are widened into the outlines: a point on the 0.25 mm track is copper, 0.2 mm
        // beside it is not; the middle of the arc track too.
        Assert.True(IsCopper(apex.CopperSurfaces.Top, 115, -115));
        Assert.False(IsCopper(apex.CopperSurfaces.Top, 115, -115.2));
        Assert.True(IsCopper(apex.CopperSurfaces.Top, 135.1213, -108.8787));
        // The B.Cu zone is copper only in the set with zones.
        Assert.True(IsCopper(apex.CopperSurfacesWithZones.Bottom, 110, -107));
        Assert.False(IsCopper(apex.CopperSurfaces.Bottom, 110, -107));

        // Silkscreen from F.SilkS / B.SilkS ("F.Silkscreen" in the settings); the hidden H1 and
        // the F.Fab texts are left out. R1's footprint is turned by 90 degrees.
        var front = apex.Model.Silkscreen.Front;
        Assert.Equal(new[] { "FendaTor demo", "J1", "R1", "R2" }, front.OfType<SilkscreenText>().Select(t => t.Text));
        var r1 = front.OfType<SilkscreenText>().Single(t => t.Text == "R1");
        Assert.Equal((123.35, -114.0, 90.0), (Math.Round(r1.X, 3), Math.Round(r1.Y, 3), r1.RotationDeg));
        // "J1" (1 mm, centred on x 106) is drawn as two letters reaching ~0.4 mm right of it, not run together.
        Assert.InRange(apex.SilkscreenSurfaces.Top.SelectMany(s => s.Outline).Where(p => p.Y > -113.4 && p.Y < -112 && Math.Abs(p.X - 106) < 2).Max(p => p.X), 106.2, 106.7);
        Assert.Equal(7, front.OfType<SilkscreenLine>().Count());
        Assert.Single(front.OfType<SilkscreenArc>(), a => Math.Abs(a.Radius - 2) < 1e-3 && Math.Abs(Math.Abs(a.SweepAngleDeg) - 90) < 0.01);
        Assert.Single(front.OfType<SilkscreenCircle>(), c => Math.Abs(c.Radius - 2.5) < 1e-9);
        Assert.Single(front.OfType<SilkscreenRectangle>());
        Assert.All(apex.Model.Silkscreen.Back.OfType<SilkscreenText>(), t => Assert.True(t.Mirrored));
        Assert.Equal(2, apex.Model.Silkscreen.Back.OfType<SilkscreenText>().Count());
        Assert.NotEmpty(apex.SilkscreenSurfaces.Top);
    }

    [Fact]
    public void GerberSetBecomesModelWithCopperDrillsAndSilkscreen()
    {
        TestSupport.UseTemporaryAppData();
        var apex = new ApexClass();
        apex.SetImportContext(ImportFormat.Gerber);
        // The layers as the main window assigns the chosen files, with the Excellon files beside them.
        apex.LoadGerbers(BraleTia.Form1.CreateGerberRequest(Directory.GetFiles(Dir, "*.gbr"), autoMatchExcellon: true));

        Assert.Equal(50, apex.BoardWidth, 3);
        Assert.Equal(30, apex.BoardHeight, 3);
        Assert.True(apex.HasBoardOutline);
        // Plated hits give the flashed pads their drill; the NPTH file gives mechanical holes.
        Assert.Equal(1.0, apex.Model.Pads.First(p => p.X == 106 && p.Y == -115).Drill);
        Assert.Equal(new[] { 3.2 }, apex.Model.MechanicalDrillHoles.Select(h => h.Diameter));
        // Each hole is drilled once, as from the KiCad board: not once per copper pad and again
        // for its plated hit.
        Assert.Equal(new[] { "0.4x1", "0.8x2", "1x2", "3.2x1" }, apex.DrillRegions.Select(r => $"{r.NominalDiameter}x{r.Holes.Count}"));
        Assert.Equal(6, apex.DrillRegions.SelectMany(r => r.Holes).Select(h => (h.X, h.Y)).Distinct().Count());

        Assert.True(IsCopper(apex.CopperSurfaces.Top, 115, -115));
        Assert.False(IsCopper(apex.CopperSurfaces.Top, 115, -115.2));
        Assert.True(IsCopper(apex.CopperSurfaces.Bottom, 127, -118));
        Assert.True(IsCopper(apex.CopperSurfacesWithZones.Bottom, 110, -107));
        Assert.NotEmpty(apex.Model.Silkscreen.Front);
        Assert.NotEmpty(apex.Model.Silkscreen.Back);
    }

    [Fact]
    public void AutoMatchTakesOnlyTheDrillFilesNamedForTheSameBoard()
    {
        string dir = Path.Combine(TestSupport.UseTemporaryAppData(), "gerbers");
        Directory.CreateDirectory(dir);
        foreach (string name in new[] { "myboard-F_Cu.gbr", "myboard.drl", "myboard2.drl", "other-PTH.drl", "other-NPTH.drl" })
            File.WriteAllText(Path.Combine(dir, name), "");

        var request = BraleTia.Form1.CreateGerberRequest(new[] { Path.Combine(dir, "myboard-F_Cu.gbr") }, autoMatchExcellon: true);
        Assert.Equal(Path.Combine(dir, "myboard.drl"), request.ExcellonPthDrillPath);
        Assert.True(string.IsNullOrEmpty(request.ExcellonNpthDrillPath));
    }

    [Fact]
    public void ExcellonIntegerCoordinatesUseImpliedDecimalsOnlyAfterM71OrM72()
    {
        Assert.Equal((10.0, 5.0, 0.8), Hit("M48\nM71\nT1C0.8\n%\nT1\nX10000Y5000\nM30"));
        var inch = Hit("M48\nM72\nT1C0.0315\n%\nT1\nX3937Y1969\nM30");
        Assert.Equal((10.0, 5.0, 0.8), (Math.Round(inch.X, 2), Math.Round(inch.Y, 2), Math.Round(inch.D, 3)));
        // Decimal coordinates win over M71, and without M71/M72 integers are taken as they stand.
        Assert.Equal((1.5, 2.0, 0.8), Hit("M48\nM71\nT1C0.8\n%\nT1\nX1.5Y2.\nM30"));
        Assert.Equal((15.0, 2.0, 0.8), Hit("M48\nMETRIC\nT1C0.8\n%\nT1\nX15Y2\nM30"));
    }

    [Fact]
    public void MalformedSexpressionGivesTheParserAndBuilderErrors()
    {
        // An unclosed list parses but holds no geometry; an unterminated string fails in the parser.
        var truncated = Assert.Throws<InvalidOperationException>(() => LoadKicad(Temp("(kicad_pcb (version 20211014) (general (thickness 1.6)")));
        Assert.Contains("No supported PCB geometry", truncated.Message);
        Assert.Throws<ArgumentOutOfRangeException>(() => LoadKicad(Temp("(kicad_pcb (generator \"")));
    }

    [Fact]
    public void KiCadBoardWithoutEdgeCutsLoadsWithoutOutline()
    {
        var lines = File.ReadAllLines(Path.Combine(Dir, "demo.kicad_pcb"))
            .Where(l => !(l.TrimStart().StartsWith("(gr_line") && l.Contains("Edge.Cuts")));
        var apex = LoadKicad(Temp(string.Join("\n", lines)));

        Assert.True(apex.HasBoard);
        Assert.False(apex.HasBoardOutline);
        Assert.Equal(EdgeCutTopologyState.None, apex.EdgeCutTopology.State);
        var ex = Assert.Throws<InvalidOperationException>(() =>
            apex.CalculateClearingToolpaths(new Tool { MillDiameter = 0.8 }, 0.1, 40, 0, BoardLayer.Top));
        Assert.Contains("closed board contour", ex.Message);
    }

    [Fact]
    public void KiCadArcEdgeOvalDrillViaOnPadAndOverlappingZones()
    {
        var apex = LoadKicad(Temp(@"(kicad_pcb (general (thickness 1.6))
  (gr_line (start 0 0) (end 100 0) (layer ""Edge.Cuts""))
  (gr_arc (start 100 0) (mid 50 5) (end 0 0) (layer ""Edge.Cuts""))
  (footprint ""X"" (at 20 2) (pad ""1"" thru_hole oval (at 0 0) (size 2 3) (drill oval 1 2) (layers ""*.Cu"")))
  (via (at 20 2.5) (size 0.8) (drill 0.4) (layers ""F.Cu"" ""B.Cu""))
  (zone (layer ""F.Cu"") (filled_polygon (layer ""F.Cu"") (pts (xy 60 1) (xy 70 1) (xy 70 3) (xy 60 3))))
  (zone (layer ""F.Cu"") (filled_polygon (layer ""F.Cu"") (pts (xy 65 2) (xy 75 2) (xy 75 4) (xy 65 4)))))"));

        // The shallow arc bounds the board by itself, not by its 252.5 mm circle.
        Assert.Equal((100, 5), (Math.Round(apex.BoardWidth, 3), Math.Round(apex.BoardHeight, 3)));
        Assert.Equal(1.0, Assert.Single(apex.Model.Pads).Drill);
        // The via on the pad is one copper area with it, and where the zones overlap is copper.
        Assert.Single(apex.CopperRegions.Top);
        Assert.True(IsCopper(apex.CopperSurfacesWithZones.Top, 67.5, -2.5));
    }

    private static (double X, double Y, double D) Hit(string excellon)
    {
        var result = new GerberImportResult();
        ExcellonWalker.ParseInto(result, Temp(excellon), false, new ImportDebugInfo());
        var hole = Assert.Single(result.MechanicalDrillHoles);
        return (hole.X, hole.Y, hole.Diameter);
    }

    private static string Temp(string text)
    {
        string path = Path.Combine(Path.GetTempPath(), "FendaTorTests", Guid.NewGuid().ToString("N") + ".tmp");
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        File.WriteAllText(path, text);
        return path;
    }

    private static bool IsCopper(IEnumerable<CopperSurface> surfaces, double x, double y) =>
        surfaces.Any(s => Inside(s.Outline, x, y) && !s.Holes.Any(h => Inside(h, x, y)));

    private static bool Inside(IReadOnlyList<(double X, double Y)> poly, double x, double y)
    {
        bool inside = false;
        for (int i = 0, j = poly.Count - 1; i < poly.Count; j = i++)
        {
            if ((poly[i].Y > y) != (poly[j].Y > y) &&
                x < (poly[j].X - poly[i].X) * (y - poly[i].Y) / (poly[j].Y - poly[i].Y) + poly[i].X)
                inside = !inside;
        }
        return inside;
    }
}
