using FendaTor.Controls;
using FendaTor.Core;
using FendaTor.Forms.Cnc;
using FendaTor.Rendering;
using Xunit;
using static FendaTor.Tests.TestSupport;

namespace FendaTor.Tests;

[Collection("AppData")]
public class ViewTests
{
    [Fact]
    public void BoardViewDrawsTheBoardInTheProgramSettingsColours()
    {
        UseTemporaryAppData();
        RunSta(() =>
        {
            var apex = new ApexClass();
            apex.LoadKicad(Path.Combine(AppContext.BaseDirectory, "TestData", "Import", "demo.kicad_pcb"));
            using var view = new BoardViewControl { Apex = apex, ShowTopLayer = true, Size = new Size(1000, 700) };

            Assert.Equal(ColorTranslator.FromHtml(apex.ProgramSettings.PcbSubstrateColorHex).ToArgb(), SubstrateAt(view, apex));

            // A free spot of the board, away from copper and silkscreen, takes the new colour.
            apex.ProgramSettings.PcbSubstrateColorHex = "#123456";
            view.ReloadProgramColors();
            Assert.Equal(ColorTranslator.FromHtml("#123456").ToArgb(), SubstrateAt(view, apex));
        });
    }

    private static int SubstrateAt(BoardViewControl view, ApexClass apex)
    {
        var size = apex.ProjectSession.BoardDimensions;
        var t = ViewTransformCalculator.Compute(view.ClientSize, apex.Model, view.Zoom,
            size.RawSubstrateWidthMm, size.RawSubstrateHeightMm, view.PanOffsetX, view.PanOffsetY);
        using var bitmap = new Bitmap(view.Width, view.Height);
        view.DrawToBitmap(bitmap, new Rectangle(Point.Empty, view.Size));
        return bitmap.GetPixel((int)(t.OffsetX + (apex.Model.MinX + 40) * t.Scale), (int)(t.OffsetY - (apex.Model.MinY + 16) * t.Scale)).ToArgb();
    }

    [Fact]
    public void CameraScreenShowsItsMessageAndCloses() => RunSta(() =>
    {
        using var form = new SvcCameraForm();
        form.Show();
        Assert.Contains("future", Field<Label>(form, "lblComingSoon").Text);
        Field<Button>(form, "btnClose").PerformClick();
        Assert.False(form.Visible);
    });
}
