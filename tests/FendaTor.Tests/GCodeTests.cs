using FendaTor.Cam.Gcode;
using FendaTor.Cam.Gcode.PostProcessors;
using FendaTor.Cam.Manufacturing;
using FendaTor.Cam.Toolpaths;
using FendaTor.Cam.Tools;
using FendaTor.Core;
using FendaTor.Regions;
using FendaTor.Utils;
using System.Drawing;
using System.Text.RegularExpressions;
using Xunit;

namespace FendaTor.Tests;

/// <summary>
/// G-code goes the way ManufacturingForm sends it: operations added to a ManufacturingClass
/// sequence, then ProgramBuilder (as BuildFullGCode calls it) with the apex's active profile.
/// A new ApexClass has no licence, so it runs with LicenseLimits.Basic().
/// </summary>
public class GCodeTests
{
    private static readonly Tool Mill = new() { ToolId = 3, ToolName = "VBit", MillDiameter = 0.2, Type = ToolType.Cylindrical, CncRpm = 12000 };

    private static PostProcessorProfile Profile(string kind) => kind switch
    {
        "maxmake" => BuiltInPostProcessorProfiles.CreateMaxMake(),
        "custom" => Custom(),
        _ => BuiltInPostProcessorProfiles.CreateGenericIso(),
    };

    private static PostProcessorProfile Custom()
    {
        var profile = BuiltInPostProcessorProfiles.CreateGenericIso().CreateCustomCopy("Mine");
        profile.ProgramBlocks.ToolChange = "(MY CHANGE {ToolName})\nT{ToolNumber} M6";
        profile.AddLineNumbers = true;
        profile.LineEnding = PostProcessorLineEnding.Lf;
        return profile;
    }

    private static ManufacturingOperation Contours(BoardLayer layer, int count)
    {
        var toolpath = new Toolpath { ToolId = Mill.ToolId };
        for (int i = 0; i < count; i++)
        {
            var contour = new ToolpathContour { ToolDiameter = 0.2 };
            double x = 10 * i + 1;
            contour.Path.AddRange([(x, 1), (x + 2, 1), (x + 2, 3), (x, 3), (x, 1)]);
            toolpath.Contours.Add(contour);
        }
        return new ManufacturingOperation { OperationKey = "Contouring." + layer, JobType = JobType.Contouring, Layer = layer, Toolpath = toolpath, Tool = Mill };
    }

    private static ManufacturingOperation Drills(int toolId, int count, double y) => new()
    {
        OperationKey = "Drilling.Tool." + toolId,
        JobType = JobType.Drilling,
        Layer = BoardLayer.Top,
        Tool = new Tool { ToolId = toolId, ToolName = "Drill", MillDiameter = 0.8, Type = ToolType.Drill, CncRpm = 10000 },
        DrillRegions = [new DrillRegion(0.8, Enumerable.Range(0, count).Select(i => new DrillHole(5 * i + 2.5, y, 0.8)).ToList())],
    };

    private static string Build(PostProcessorProfile profile, params ManufacturingOperation[] operations) =>
        Build(new ApexClass { ActivePostProcessorProfile = profile }, operations);

    private static string Build(ApexClass apex, params ManufacturingOperation[] operations)
    {
        Assert.Equal(20, apex.Limits.MaxContours);
        var manufacturing = new ManufacturingClass();
        manufacturing.AvailableOperations.AddRange(operations);
        foreach (var operation in operations)
            manufacturing.AddToSequence(operation);
        return new ProgramBuilder(manufacturing).BuildProgram(apex, manufacturing.Sequence).GCodeText;
    }

    [Theory]
    [InlineData("generic")]
    [InlineData("maxmake")]
    [InlineData("custom")]
    public void OneContourGivesAProgramInTheProfilesDialect(string kind)
    {
        string text = Build(Profile(kind), Contours(BoardLayer.Top, 1));
        string[] lines = text.Split('\n').Select(l => l.TrimEnd('\r')).ToArray();

        Assert.Contains(lines, l => l.EndsWith("G21"));
        Assert.Contains(lines, l => l.Contains("X3") && l.Contains("Y3"));
        Assert.Contains(lines, l => l.EndsWith("M30"));
        switch (kind)
        {
            case "generic":
                Assert.Contains("T3\nM6", text);
                Assert.Contains("( FendaTor - CNC Program )", text);
                break;
            case "maxmake":
                Assert.Contains("M6 T3", text);
                Assert.DoesNotContain("(", text);
                break;
            default:
                Assert.Contains(lines, l => l.EndsWith("(MY CHANGE 3 / VBit (0.2 mm))"));
                Assert.Contains(lines, l => l.EndsWith("T3 M6"));
                Assert.StartsWith("N10 ", text);
                Assert.All(lines.Where(l => l.Length > 0), l => Assert.Matches(@"^N\d+ ", l));
                break;
        }
    }

    [Theory]
    [InlineData("generic")]
    [InlineData("maxmake")]
    [InlineData("custom")]
    public void BasicLimitsCutContoursDrillsBottomAndEdgeCut(string kind)
    {
        var edge = new ManufacturingOperation
        {
            OperationKey = "EdgeCut.Outer",
            JobType = JobType.EdgeCut,
            Layer = BoardLayer.Top,
            Tool = Mill,
            Toolpath = new EdgeCutToolpath([new EdgeCutLoop([(-7, -7), (-7, -9), (-9, -9), (-7, -7)], true)], [], 0.2),
        };
        string text = Build(Profile(kind),
            Contours(BoardLayer.Top, 25), Drills(1, 6, 50), Drills(2, 6, 60), Contours(BoardLayer.Bottom, 1), edge);

        // Contours start at X = 1, 11, ... 241: the first 20 (up to X191) are cut, the rest not.
        Assert.Contains("X191.", text);
        Assert.DoesNotContain("X201.", text);
        // The 10-hole allowance is shared: all 6 holes at Y50, then 4 of the 6 at Y60.
        Assert.Contains("X17.5", text.Substring(text.IndexOf("Y60")));
        Assert.DoesNotContain("X22.5", text.Substring(text.IndexOf("Y60")));
        Assert.DoesNotContain("X-7", text);
        Assert.Contains("Basic limit reached: remaining contours skipped", text);
        Assert.Contains("Basic limit reached: remaining drill holes skipped", text);
        Assert.Contains("Basic restriction: bottom layer contours skipped", text);
        Assert.Contains("Basic restriction: edge cuts disabled", text);
    }

    [Theory]
    [InlineData("generic")]
    [InlineData("maxmake")]
    [InlineData("custom")]
    public void InchProgramsRetractToTheSafeHeightInInches(string kind)
    {
        var apex = new ApexClass { ActivePostProcessorProfile = Profile(kind), OutputUnits = ImportUnits.Inches };
        string[] lines = Build(apex, Contours(BoardLayer.Top, 1)).Split('\n').Select(l => l.TrimEnd('\r')).ToArray();

        Assert.Contains(lines, l => l.EndsWith("G20"));
        // Safe Z is 3 mm, which is 0.1181 in; no move may go to Z3 under G20.
        Assert.Contains(lines, l => l.EndsWith("G0 Z0.1181"));
        Assert.DoesNotContain(lines, l => Regex.IsMatch(l, @"Z3(\.0*)?$"));
    }

    [Fact]
    public async Task HelixPinsWithNoDepthPerPassAreOneTurn()
    {
        var apex = new ApexClass { ActivePostProcessorProfile = Profile("generic") };
        apex.CuttingDefaults.EdgeCut.MaxDepthPerPass = 0;
        var pins = new ManufacturingOperation
        {
            OperationKey = "AlignmentPins",
            JobType = JobType.AlignmentPins,
            Layer = BoardLayer.Top,
            Tool = Mill,
            AlignmentPins = new AlignmentPinsData(BraleTia.Forms.AlignmentPinsForm.AlignmentPinMode.TwoPins, [new PointF(5, 5)], 3.0, Mill),
        };

        var build = Task.Run(() => Build(apex, pins));
        Assert.Same(build, await Task.WhenAny(build, Task.Delay(TimeSpan.FromSeconds(20))));
        string text = await build;
        Assert.Equal(2, text.Split('\n').Count(l => l.StartsWith("G2 ")));
        Assert.Contains("Z-1.6", text);
    }
}
