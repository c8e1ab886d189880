using static FendaTor.Tests.TestSupport;
using System.Reflection;
using BraleTia.Forms;
using FendaTor.Cam.Tools;
using FendaTor.Controls;
using FendaTor.Core;
using FendaTor.Forms;
using FendaTor.Forms.FormHelpers;
using FendaTor.Rendering;
using Xunit;

namespace FendaTor.Tests;

/// <summary>
/// The CAM forms as the main window opens them: one ApexClass with the test board loaded, one
/// BoardViewControl on a window, the form shown, its controls set and its buttons pressed.
/// </summary>
[Collection("AppData")]
public class CamFormsTests
{
    [Fact]
    public void ContoursRejectOverlapOutOfRangeThenAreComputedToAPassCountOrTheBoardBoundary() => WithBoard("board.kicad_pcb", (apex, view) =>
    {
        using var form = new CalcContoursForm(view, apex);
        form.Show();
        Find<ComboBox>(form, "cmbTool").SelectedValue = 1;
        Find<NumericUpDown>(form, "numOverlap").Value = 85;
        Assert.Equal("Invalid settings", Press(form, "btnCalculate"));
        Assert.False(apex.HasContours);

        Find<NumericUpDown>(form, "numOverlap").Value = 40;
        Assert.Null(Press(form, "btnCalculate"));
        Assert.NotNull(apex.TopContourToolpath);
        Assert.NotNull(apex.BottomContourToolpath);
        Assert.False(Find<Label>(form, "lblRecalculateWarning").Visible);

        // Cut on the outside, the contours can instead run until the board boundary.
        Find<RadioButton>(form, "rbOutside").Checked = true;
        var boundary = Find<RadioButton>(form, "rbUntilBoardBoundary");
        Assert.True(boundary.Visible && boundary.Enabled);
        boundary.Checked = true;
        Assert.Null(Press(form, "btnCalculate"));
        Assert.Equal(FendaTor.Core.Settings.ContourRangeMode.UntilBoardBoundary, apex.ProjectSession.Contouring.RangeMode);
    });

    [Fact]
    public void ClearingToolpathsAreComputed() => WithBoard("board.kicad_pcb", (apex, view) =>
    {
        using var form = new ClearingForm(apex, view);
        form.Show();
        Find<RadioButton>(form, "rbSingleTool").Checked = true;
        Find<ComboBox>(form, "cmbSingleTool").SelectedValue = 2;
        Assert.Null(Press(form, "btnCalculate"));
        Assert.NotNull(apex.TopClearingToolpath);
        Assert.NotNull(apex.BottomClearingToolpath);
    });

    [Fact]
    public void DrillOperationsAreGroupedByTheMatchedDrills() => WithBoard("board.kicad_pcb", (apex, view) =>
    {
        using var form = new DrillSetupForm(apex, view);
        form.Show();
        Assert.Equal("Drill Setup", Press(form, "btnCalculate"));

        // 0.8 mm holes take the 0.8 mm drill; 0.85 and 1.0 mm both take the 1.0 mm drill.
        var byTool = apex.DrillOperations.ToDictionary(
            op => op.Tool.ToolId,
            op => op.DrillRegions.Select(r => (r.NominalDiameter, r.Holes.Count)).OrderBy(r => r).ToList());
        Assert.Equal(new[] { 4, 5 }, byTool.Keys.OrderBy(id => id));
        Assert.Equal(new[] { (0.8, 2) }, byTool[4]);
        Assert.Equal(new[] { (0.85, 1), (1.0, 1) }, byTool[5]);
    });

    [Fact]
    public void DrillPickedForAHoleSizeInTheTableIsUsed() => WithBoard("board.kicad_pcb", (apex, view) =>
    {
        using var form = new DrillSetupForm(apex, view);
        form.Show();
        Find<RadioButton>(form, "rbTableToolOverrides").Checked = true;
        var grid = Find<DataGridView>(form, "dataGridViewDrills");
        grid.CurrentCell = grid.Rows[0].Cells["colToolOverride"];
        grid.BeginEdit(true);
        // The 0.8 mm holes take D1.0, picked from the drop-down as a user picks it.
        var combo = (ComboBox)grid.EditingControl;
        combo.SelectedIndex = 1;
        typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance)!
            .Invoke(combo, new object[] { EventArgs.Empty });
        Assert.False(grid.IsCurrentCellInEditMode);
        Assert.Equal("5 / D1.0 (1 mm)", grid.CurrentCell.FormattedValue);
        Assert.Equal("Drill Setup", Press(form, "btnCalculate"));

        var operation = Assert.Single(apex.DrillOperations);
        Assert.Equal(5, operation.Tool.ToolId);
        Assert.Equal(4, operation.DrillRegions.Sum(region => region.Holes.Count));
    });

    [Fact]
    public void EdgeCutGetsAutomaticBridgesAndOneClickedGap() => WithBoard("board.kicad_pcb", (apex, view) =>
    {
        apex.CuttingDefaults.EdgeCut.BoardThickness = 1.0;
        apex.CuttingDefaults.EdgeCut.ExtraCutDepth = 0.2;
        using var form = new EdgeMillingForm(apex, view);
        form.Show(view.FindForm());
        // The 1.6 mm board, not the 1.0 mm of the saved defaults, sets the depth: 1.6 + 0.2.
        Assert.Equal(1.8, (double)Find<NumericUpDown>(form, "numCutDepth").Value, 4);
        Find<ComboBox>(form, "cmbCutTool").SelectedValue = 3;
        Find<NumericUpDown>(form, "numGapSize").Value = 1;
        Find<CheckBox>(form, "btnNorth").Checked = true;
        Find<CheckBox>(form, "btnSouth").Checked = true;
        Find<CheckBox>(form, "btnEast").Checked = false;
        Find<CheckBox>(form, "btnWest").Checked = false;
        Assert.Null(Press(form, "btnPreview"));
        Assert.Equal(2, apex.OuterEdgeCut.Gaps.Count);
        Assert.True(view.ShowEdgeCutPreview);

        // A click on the middle of the board's right edge adds a gap there: 1 mm plus the 2 mm tool.
        Find<CheckBox>(form, "btnDrawGaps").Checked = true;
        double right = apex.BoardOutline.Outline.Max(p => p.X);
        double middle = (apex.BoardOutline.Outline.Min(p => p.Y) + apex.BoardOutline.Outline.Max(p => p.Y)) / 2;
        ClickAt(view, apex, right, middle);
        Assert.Equal(3, apex.OuterEdgeCut.Gaps.Count);
        var gap = apex.OuterEdgeCut.Gaps[2];
        Assert.Equal(3.0, gap.Width, 6);
        var (x, y) = PointAlong(apex.OuterEdgeCut.OffsetPath, gap.CenterDistance);
        Assert.InRange(x - right, 0.5, 1.5);
        Assert.InRange(y - middle, -0.5, 0.5);
    });

    [Fact]
    public void AlignmentPinsNeedAToolThenTwoClickedPinsBecomeOrigins() => WithBoard("board.kicad_pcb", (apex, view) =>
    {
        using var form = new AlignmentPinsForm(apex, view);
        form.Show(view.FindForm());
        Find<CheckBox>(form, "cb2Pins").Checked = true;
        double centerX = (apex.Model.MinX + apex.Model.MaxX) / 2.0;
        double centerY = (apex.Model.MinY + apex.Model.MaxY) / 2.0;
        ClickAt(view, apex, centerX + 4, apex.Model.MaxY + 5);

        Assert.Equal(-1, Find<ComboBox>(form, "cmbCutTool").SelectedIndex);
        Assert.Equal("Tool required", Press(form, "btnCalculate"));
        Assert.Null(apex.AlignmentPins);

        Find<ComboBox>(form, "cmbCutTool").SelectedValue = 4;
        Assert.Null(Press(form, "btnCalculate"));
        var pins = apex.AlignmentPins.PinsWorld;
        Assert.Equal(2, pins.Count);
        Assert.All(pins, p => Assert.Equal(centerX, p.X, 1));
        Assert.Equal(apex.Model.MaxY + 5, pins[0].Y, 0);
        Assert.Equal(2 * centerY - pins[0].Y, pins[1].Y, 3);
        Assert.Single(apex.AlignmentPinOperations);

        var origins = new ComboBox();
        new ManufacturingFormHelper(origins).PopulateAndSelectWorldOrigin(apex);
        var choices = origins.Items.Cast<string>().ToList();
        Assert.Contains(choices, c => c.EndsWith("Alignment Pin 1"));
        Assert.Contains(choices, c => c.EndsWith("Alignment Pin 2"));
        Assert.DoesNotContain(choices, c => c.EndsWith("Alignment Pin 3"));
    });

    [Fact]
    public void ContoursFormReportsMissingBoardOutline() => WithBoard("no_outline.kicad_pcb", (apex, view) =>
    {
        using var form = new CalcContoursForm(view, apex);
        form.Show();
        Assert.False(apex.HasBoardOutline);
        Assert.False(Find<RadioButton>(form, "rbUntilBoardBoundary").Enabled);
        Assert.Equal("Board boundary unavailable: no valid board outline.", Find<Label>(form, "lblBoundaryAvailability").Text);
    });

    private static void WithBoard(string board, Action<ApexClass, BoardViewControl> body)
    {
        TestSupport.UseTemporaryAppData();
        ToolLibraryService.Save(new ToolLibrary
        {
            Tools =
            {
                new Tool { ToolId = 1, ToolName = "V30", Type = ToolType.Conical, MillDiameter = 3.175, Angle = 30, TipSize = 0.1 },
                new Tool { ToolId = 2, ToolName = "EM1", Type = ToolType.Cylindrical, MillDiameter = 1.0 },
                new Tool { ToolId = 3, ToolName = "EM2", Type = ToolType.Cylindrical, MillDiameter = 2.0 },
                new Tool { ToolId = 4, ToolName = "D0.8", Type = ToolType.Drill, MillDiameter = 0.8 },
                new Tool { ToolId = 5, ToolName = "D1.0", Type = ToolType.Drill, MillDiameter = 1.0 },
            }
        });
        TestSupport.RunSta(() =>
        {
            var apex = new ApexClass();
            apex.LoadKicad(Path.Combine(AppContext.BaseDirectory, "TestData", "CamForms", board));
            apex.RecomputeWorldOrigin();
            using var window = new Form { ClientSize = new Size(800, 600) };
            var view = new BoardViewControl { Apex = apex, Dock = DockStyle.Fill };
            window.Controls.Add(view);
            window.Show();
            view.BoardReloadOnImport();
            body(apex, view);
        });
    }

    /// <summary>Presses a button; a message box it opens is closed, and its caption returned.</summary>
    private static string? Press(Form form, string button) =>
        ClickClosingDialogs(Find<Button>(form, button)).FirstOrDefault();

    /// <summary>A left click on the board view at a world position, through the view's own handler.</summary>
    private static void ClickAt(BoardViewControl view, ApexClass apex, double x, double y)
    {
        var size = apex.ProjectSession.BoardDimensions;
        var t = ViewTransformCalculator.Compute(view.ClientSize, apex.Model, view.Zoom,
            size.RawSubstrateWidthMm, size.RawSubstrateHeightMm, view.PanOffsetX, view.PanOffsetY);
        var click = new MouseEventArgs(MouseButtons.Left, 1,
            (int)Math.Round(t.OffsetX + x * t.Scale), (int)Math.Round(t.OffsetY - y * t.Scale), 0);
        typeof(BoardViewControl).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)!
            .Invoke(view, new object[] { click });
    }

    private static (double X, double Y) PointAlong(IReadOnlyList<(double X, double Y)> path, double distance)
    {
        for (int i = 1; i < path.Count; i++)
        {
            double dx = path[i].X - path[i - 1].X, dy = path[i].Y - path[i - 1].Y;
            double length = Math.Sqrt(dx * dx + dy * dy);
            if (distance <= length && length > 0)
                return (path[i - 1].X + dx * distance / length, path[i - 1].Y + dy * distance / length);
            distance -= length;
        }
        return path[path.Count - 1];
    }
}
