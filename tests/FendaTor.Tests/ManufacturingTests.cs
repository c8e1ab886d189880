using static FendaTor.Tests.TestSupport;
using System.Runtime.CompilerServices;
using BraleTia.Forms;
using FendaTor.Cam.Manufacturing;
using FendaTor.Cam.Tools;
using FendaTor.Core;
using FendaTor.Core.Settings;
using Xunit;

namespace FendaTor.Tests;

/// <summary>
/// G-code export through the manufacturing screen, on the test board with contours and drills
/// computed by the program's own calls. stubs/notepad.exe stands in for Notepad.
/// </summary>
[Collection("AppData")]
public class ManufacturingTests
{
    private static readonly string Board =
        Path.Combine(AppContext.BaseDirectory, "TestData", "Import", "demo.kicad_pcb");

    [Fact]
    public void TwoOperationsGiveOneProgramNamedByTheTemplate()
    {
        string export = Prepare();
        TestSupport.RunSta(() =>
        {
            ApexClass apex = LoadBoard(export, CalcContoursForm.LayerSelection.Top);
            using var form = Open(apex);
            Find<ComboBox>(form, "cmbWorldOrigin").SelectedIndex = 4; // Workpiece Center
            Assert.Equal((apex.Model.MinX + apex.Model.MaxX) / 2, apex.WorldOriginX, 6);
            AddOperation(form, "Contouring");
            AddOperation(form, "Drilling");
            Find<Button>(form, "btnGenerate").PerformClick();

            string file = Assert.Single(Directory.GetFiles(export));
            Assert.Equal("Top-Contouring+Top-Drilling.nc", Path.GetFileName(file));
            string text = File.ReadAllText(file);
            Assert.StartsWith("( FendaTor - CNC Program )", text);
            int contour = text.IndexOf("(----- Contouring Top -----)");
            int drill = text.IndexOf("(----- Drilling Top -----)");
            Assert.True(contour > 0 && drill > contour, text);
            Assert.Contains("G1 ", text.Substring(contour, drill - contour));
            Assert.Contains("T9999\nM6", text.Substring(contour));
            Assert.EndsWith("M30", text.TrimEnd());
        });
    }

    [Fact]
    public void BasicLimitsSkipBottomLayerContours()
    {
        string export = Prepare();
        TestSupport.RunSta(() =>
        {
            ApexClass apex = LoadBoard(export, CalcContoursForm.LayerSelection.Bottom);
            Assert.False(apex.Limits.AllowBottomLayer);
            using var form = Open(apex);
            AddOperation(form, "Contouring");
            Find<Button>(form, "btnGenerate").PerformClick();

            string text = File.ReadAllText(Assert.Single(Directory.GetFiles(export)));
            Assert.Contains("( Basic restriction: bottom layer contours skipped )", text);
            Assert.DoesNotContain("\nG1 ", text);
        });
    }

    [Fact]
    public void EmptySequenceIsRefused()
    {
        string export = Prepare();
        TestSupport.RunSta(() =>
        {
            using var form = Open(LoadBoard(export, CalcContoursForm.LayerSelection.Top));
            var grid = Find<DataGridView>(form, "dgvValidation");
            Assert.Equal("FAIL", grid.Rows[0].Cells[0].Value);
            Assert.Equal("No operations selected for manufacturing.", grid.Rows[0].Cells[1].Value);
            Assert.False(Find<Button>(form, "btnGenerate").Enabled);
            Find<Button>(form, "btnGenerate").PerformClick();
            Assert.Empty(Directory.GetFiles(export));
        });
    }

    [Fact]
    public void SequenceSurvivesReopeningAndSplitsIntoOneFilePerStep()
    {
        string export = Prepare();
        TestSupport.RunSta(() =>
        {
            ApexClass apex = LoadBoard(export, CalcContoursForm.LayerSelection.Top);
            apex.ProgramSettings.WarnBeforeMirroredGCode = false;
            using (var first = Open(apex))
            {
                Find<ComboBox>(first, "cmbWorldOrigin").SelectedIndex = 4; // Workpiece Center
                AddOperation(first, "Contouring");
                AddOperation(first, "Drilling");
                Find<CheckBox>(first, "cbMirrorX").Checked = true;
                Find<CheckBox>(first, "cbSeparateFiles").Checked = true;
                Find<Button>(first, "btnClose").PerformClick();
            }

            using var form = Open(apex);
            var sequence = Find<ListBox>(form, "lstSequence");
            Assert.Equal(2, sequence.Items.Count);
            Assert.StartsWith("1. Contouring", (string)sequence.Items[0]);
            Assert.EndsWith("[Mirror X]", (string)sequence.Items[1]);
            Assert.Equal(4, Find<ComboBox>(form, "cmbWorldOrigin").SelectedIndex);
            Find<Button>(form, "btnGenerate").PerformClick();
            Assert.Equal(new[] { "1-Top-Contouring.nc", "2-Top-Drilling.nc" },
                Directory.GetFiles(export).Select(Path.GetFileName).OrderBy(name => name));
        });
    }

    [Fact]
    public void SeparateFilesTogetherKeepTheBasicHoleLimit()
    {
        string export = Prepare();
        TestSupport.RunSta(() =>
        {
            var apex = new ApexClass();
            apex.ProgramSettings.DefaultGcodeExportFolder = export;
            apex.LoadKicad(Path.Combine(AppContext.BaseDirectory, "TestData", "Manufacturing", "holes.kicad_pcb"));
            apex.RecomputeWorldOrigin();
            // 12 holes of 0.8 mm and 6 of 1.0 mm, one drilling operation per size as DrillSetupForm makes them.
            foreach (var size in apex.DrillRegions.GroupBy(region => region.NominalDiameter))
                apex.DrillOperations.Add(new ManufacturingOperation
                {
                    JobType = JobType.Drilling,
                    Layer = BoardLayer.Top,
                    Tool = new Tool { ToolId = 4 + apex.DrillOperations.Count, ToolName = "D" + size.Key, Type = ToolType.Drill, MillDiameter = size.Key },
                    DrillRegions = size.ToList(),
                });
            using var form = Open(apex);
            AddOperation(form, "Drilling");
            AddOperation(form, "Drilling", 1);
            Find<CheckBox>(form, "cbSeparateFiles").Checked = true;
            Find<Button>(form, "btnGenerate").PerformClick();

            var texts = Directory.GetFiles(export).Select(File.ReadAllText).ToList();
            Assert.Equal(2, texts.Count);
            Assert.Equal(apex.Limits.MaxDrillHoles, texts.Sum(text => text.Split('\n').Count(line => line.StartsWith("G1 Z"))));
            Assert.Contains(texts, text => text.Contains("Basic limit reached: remaining drill holes skipped"));
        });
    }

    /// <summary>Temporary AppData, an empty export folder, and the Notepad stand-in on PATH.</summary>
    private static string Prepare([CallerFilePath] string source = "")
    {
        string export = Path.Combine(TestSupport.UseTemporaryAppData(), "export");
        Directory.CreateDirectory(export);
        string stubs = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(source)!, "..", "..", "stubs"));
        string path = Environment.GetEnvironmentVariable("PATH") ?? "";
        if (!path.StartsWith(stubs + Path.PathSeparator))
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + path);
        return export;
    }

    /// <summary>
    /// Imports the board, then computes contours as CalcContoursForm does and one drill operation
    /// as DrillSetupForm does when no library drill matches (the default drill).
    /// </summary>
    private static ApexClass LoadBoard(string export, CalcContoursForm.LayerSelection layer)
    {
        var apex = new ApexClass();
        apex.ProgramSettings.DefaultGcodeExportFolder = export;
        apex.ProgramSettings.GCodeFilenameTemplate = "{Layer}{Delimiter}{JobType}";
        apex.ProgramSettings.GCodeFilenameDelimiter = "-";
        apex.LoadKicad(Board);
        apex.RecomputeWorldOrigin();

        var vbit = new Tool { ToolId = 1, ToolName = "VBIT", Type = ToolType.Conical, MillDiameter = 3.175, TipSize = 0.2, Angle = 30, CncRpm = 12000 };
        apex.CalculateContourToolpaths(vbit, ContourRangeMode.FixedPassCount, 0, 50, layer, CutSide.Outside, 0);
        apex.DrillOperations.Add(new ManufacturingOperation
        {
            JobType = JobType.Drilling,
            Layer = BoardLayer.Top,
            Tool = apex.GetOrCreateDefaultDrillTool(),
            DrillRegions = apex.DrillRegions,
        });
        return apex;
    }

    private static ManufacturingForm Open(ApexClass apex)
    {
        var form = new ManufacturingForm(apex);
        form.Show();
        Application.DoEvents();
        return form;
    }

    private static void AddOperation(Form form, string prefix, int skip = 0)
    {
        var list = Find<ListBox>(form, "lstAvailable");
        var items = list.Items.Cast<string>().ToList();
        list.SelectedIndex = items.IndexOf(items.Where(item => item.StartsWith(prefix)).Skip(skip).First());
        Find<Button>(form, "btnAdd").PerformClick();
    }
}
