/*
 * Holds the state of one loaded board and the CAM results computed from it, and drives the steps
 * between them. A load call parses a KiCad or Gerber source into a view model, cleans it, derives
 * board, copper, silkscreen, drill and machining-zone geometry in ComputeGeometry, then drops
 * every earlier CAM result. The contour and clearing methods read that derived geometry and write
 * per-layer toolpaths plus one validation entry per operation and layer, raising
 * CalculationValidationsChanged whenever that list changes. Reset methods clear either the CAM
 * results alone or the board as well, and licensing methods keep the license state and its limits
 * in step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using FendaTor.Cam.Gcode;
using FendaTor.Cam.Gcode.PostProcessors;
using FendaTor.Cam.Manufacturing;
using FendaTor.Cam.Toolpaths;
using FendaTor.Cam.Tools;
using FendaTor.Cam.Validation;
using FendaTor.Core.Settings;
using FendaTor.Core.Session;
using FendaTor.ErrorHandling;
using FendaTor.Geometry;
using FendaTor.Licensing;
using FendaTor.News;
using FendaTor.Parser;
using FendaTor.Regions;
using static FendaTor.Regions.ClearingRegionBuilder;
using static FendaTor.Regions.CopperRegionBuilder;
using FendaTor.Utils;
using BraleTia.Forms;
using Clipper2Lib;
using FendaTor.ViewModel;
using FendaTor.Walker;

namespace FendaTor.Core;


/// <summary>
/// Geometry must be computed by a load call before the contour and clearing methods have anything
/// to work on; those methods either return early or throw when it is absent.
/// </summary>
public sealed class ApexClass {

    /// <summary>
    /// Backing field for CuttingDefaults, kept apart so the setter can refuse null and rebuild the
    /// session; this initial value does not build ProjectSession, which starts from its own new()
    /// below.
    /// </summary>
    private CuttingDefaults _cuttingDefaults = new();

    public CuttingDefaults CuttingDefaults {
        get => _cuttingDefaults;
        // Each assignment replaces ProjectSession with a fresh one built from the new defaults, so
        // any session state built on the old defaults is dropped.
        set {
            _cuttingDefaults = value
                ?? throw new ArgumentNullException(nameof(value));

            ResetProjectSession();
        }
    }

    public ProgramSettings ProgramSettings { get; set; } = new();

    /// <summary>
    /// Replaced as a whole by ResetProjectSession rather than edited here; callers holding the old
    /// instance keep a stale object.
    /// </summary>
    public ProjectSessionState ProjectSession { get; private set; } = new();

    public IReadOnlyList<PostProcessorProfile> PostProcessorProfiles { get; set; } = Array.Empty<PostProcessorProfile>();

    /// <summary>
    /// Starts as the generic ISO profile so G-code output has a profile even before one is chosen
    /// from PostProcessorProfiles.
    /// </summary>
    public PostProcessorProfile ActivePostProcessorProfile { get; set; } = BuiltInPostProcessorProfiles.CreateGenericIso();


    public BoardViewModel Model { get; private set; }

    public string LoadedFilePath { get; private set; }
    public ImportUnits ImportUnits { get; private set; }
    public ImportUnits OutputUnits { get; set; }

    public ImportFormat CurrentImportFormat { get; private set; }

    public BoardRegion BoardOutline { get; private set; }
    public List<BoardRegion> BoardRegions { get; private set; } = new();
    /// <summary>
    /// Board substrate as Clipper2 double-precision paths, with holes; clearing methods require it
    /// to be non-empty.
    /// </summary>
    public PathsD SubstratePolygon { get; private set; } = new();

    public EdgeCutTopologyResult EdgeCutTopology { get; private set; } = EdgeCutTopologyResult.None();

    public CopperRegionSet CopperRegions { get; private set; }

    public CopperSurfaceSet CopperSurfaces { get; private set; }
    /// <summary>
    /// CopperSurfaces is the copper alone and CopperSurfacesWithZones also merges the board's
    /// zones; ActiveCopperSurfaces points at one of the two according to UseZones.
    /// </summary>
    public CopperSurfaceSet CopperSurfacesWithZones { get; private set; }
    public CopperSurfaceSet ActiveCopperSurfaces { get; private set; }

    public SilkscreenRegionSet SilkscreenRegions { get; private set; }
    public SilkscreenSurfaceSet SilkscreenSurfaces { get; private set; }

    public IReadOnlyList<DrillRegion> DrillRegions { get; private set; }

    public MachiningZones TopZones { get; private set; }
    public MachiningZones BottomZones { get; private set; }

    public Toolpath TopContourToolpath { get; private set; }
    public Toolpath BottomContourToolpath { get; private set; }

    public IReadOnlyList<ClearingRegion> TopClearingRegions { get; private set; }
    public IReadOnlyList<ClearingRegion> BottomClearingRegions { get; private set; }

    /// <summary>
    /// Single-tool clearing fills these toolpath, validation and coverage fields, while multi-tool
    /// clearing fills the plan fields below and sets these to null, so per layer only one of the
    /// two modes holds results.
    /// </summary>
    public ClearingToolpath TopClearingToolpath { get; private set; }
    public ClearingToolpath BottomClearingToolpath { get; private set; }
    public ClearingToolpathValidationResult TopClearingValidation { get; private set; }
    public ClearingToolpathValidationResult BottomClearingValidation { get; private set; }
    public ClearingCoverageResult TopClearingCoverage { get; private set; }
    public ClearingCoverageResult BottomClearingCoverage { get; private set; }
    public ClearingMultiToolPlan TopClearingMultiToolPlan { get; private set; }
    public ClearingMultiToolPlan BottomClearingMultiToolPlan { get; private set; }

    /// <summary>
    /// Alias for the outer edge cut; HasEdgeCut looks only at the outer cut, so an inner cut alone
    /// does not count.
    /// </summary>
    public EdgeCutToolpath EdgeCut => OuterEdgeCut;
    public EdgeCutToolpath OuterEdgeCut { get; private set; }
    public EdgeCutToolpath InnerEdgeCut { get; private set; }
    public bool HasEdgeCut => EdgeCut != null;
    public AlignmentPinsData AlignmentPins { get; private set; }

    // Tool currently being previewed/edited for the active toolpath
    public Tool ActiveContourTool { get; private set; }
    /// <summary>
    /// Each active tool is set alongside the result it produced and cleared with it in
    /// ClearCalculatedCamState.
    /// </summary>
    public Tool ActiveClearingTool { get; private set; }
    public Tool ActiveDrillTool { get; private set; }
    public Tool ActiveEdgeMillTool { get; private set; }
    public Tool ActiveInnerMillTool { get; private set; }

    /// <summary>
    /// These lists have public setters but are emptied in place by ClearCalculatedCamState, so a
    /// caller that kept a reference sees it become empty.
    /// </summary>
    public List<ManufacturingOperation> DrillOperations { get; set; } = new();
    public List<ManufacturingOperation> AlignmentPinOperations { get; set; } = new();
    public List<SolderMaskToolpath> SolderMaskToolpaths { get; set; } = new();
    public List<LaserAblationToolpath> LaserAblationToolpaths { get; set; } = new();
    public List<SilkscreenToolpath> SilkscreenToolpaths { get; set; } = new();
    /// <summary>
    /// Keeps at most one entry per pair of operation type and layer; every change goes through
    /// SetCalculationValidation, ClearCalculationValidation or ClearCalculationValidations so the
    /// change event fires.
    /// </summary>
    private readonly List<CalculationValidation> _calculationValidations = new();
    /// <summary>
    /// Read-only view of the same list, so callers see later changes without being able to edit it.
    /// </summary>
    public IReadOnlyList<CalculationValidation> CalculationValidations => _calculationValidations;
    public event EventHandler CalculationValidationsChanged;

    public WorldOriginMode WorldOrigin { get; set; } = WorldOriginMode.LowerLeft;

    public bool HasBoard => Model != null;

    /// <summary>
    /// Three points are the fewest that can enclose an area, so shorter outlines count as no
    /// outline.
    /// </summary>
    public bool HasBoardOutline =>
        BoardOutline?.Outline != null && BoardOutline.Outline.Count >= 3;

    public bool HasContours => TopContourToolpath != null || BottomContourToolpath != null;
    /// <summary>
    /// A multi-tool result leaves the single-tool toolpaths null, so the plans are checked as well.
    /// </summary>
    public bool HasClearing => TopClearingToolpath != null || BottomClearingToolpath != null || TopClearingMultiToolPlan != null || BottomClearingMultiToolPlan != null;
    /// <summary>
    /// True only if at least one side holds a non-empty region list; null lists count as empty.
    /// </summary>
    public bool HasCopperRegions =>
        CopperRegions != null
        && ((CopperRegions.Top != null && CopperRegions.Top.Count > 0)
         || (CopperRegions.Bottom != null && CopperRegions.Bottom.Count > 0));

    /// <summary>
    /// Set only by RecomputeWorldOrigin and zeroed by ClearLoadedBoardState.
    /// </summary>
    public double WorldOriginX { get; private set; }
    public double WorldOriginY { get; private set; }

    public double BoardWidth { get; private set; }
    public double BoardHeight { get; private set; }

    public ImportDebugInfo LastImportInfo => _lastImportInfo;

    /// <summary>
    /// Builds the session from the current CuttingDefaults; also called by the CuttingDefaults
    /// setter and StartNewProjectSession.
    /// </summary>
    public void ResetProjectSession()
    {
        ProjectSession =
            ProjectSessionState.CreateFromDefaults(
                CuttingDefaults);
    }

    private ImportDebugInfo _lastImportInfo;

    /// <summary>
    /// Loads a KiCad board: parses the file, builds a view model with the cutting defaults'
    /// silkscreen laser settings, normalizes it to world coordinates, cleans zones, rebuilds
    /// geometry and then drops CAM results from any earlier board.
    /// </summary>
    public void LoadKicad(string filepath)
    {
        var info = new ImportDebugInfo();

        LoadedFilePath = filepath;
        // Sets millimetres as both import and output units for this format.
        SetImportContext(ImportFormat.KiCad);

        var parsedBoard = KicadParser.ParseFile(
    filepath);

        // The ImportDebugInfo instance is filled by the builder and kept as LastImportInfo once
        // the build returns.
        BoardViewModel rawModel =
            KiCadBuilder.Build(
                parsedBoard,
                defaultBoardThickness: 1.6f,
                info,
                CuttingDefaults.LaserAblation.Silkscreen);

        _lastImportInfo = info;
        // Normalize KiCad/Gerber into canonical world mm (Y-up).
        Model = WorldCoordinateNormalizer.Normalize(rawModel, ImportFormat.KiCad);

        ZoneCleanup.Process(Model);
        
        ComputeGeometry();
        // Runs after geometry so toolpaths and validations from the previous board cannot stay
        // attached to the new one.
        ClearCalculatedCamState();
    }

    /// <summary>
    /// Loads a Gerber set: parses the request, matches plated-through drills onto the parsed board,
    /// builds the view model, normalizes its edges, cleans zones, rebuilds geometry and drops
    /// earlier CAM results.
    /// </summary>
    public void LoadGerbers(GerberImportRequest request)
    {
        var info = new ImportDebugInfo();

        // The loaded path is taken from the request's FrontBraleTia entry.
        LoadedFilePath = request.FrontBraleTia;

        var parsedBoard = GerberImportParser.Parse(
            request,
            info);

        // Drill matching works on the parsed board, before the view model is built, so the matched
        // drills are part of what the model is built from.
        DrillMatcher.ApplyPthDrills(
            parsedBoard,
            info);

        Model = GerberBoardViewModel.Build(
            parsedBoard,
            boardThickness: 1.6f);

        // Edge cleanup runs before ComputeGeometry so the board regions and outline are built from
        // the normalized edges.
        GerberEdgeCleanup.Normalize(
            Model,
            info);

        ZoneCleanup.Process(Model);

        ComputeGeometry();
        ClearCalculatedCamState();
    }

    /// <summary>
    /// Rebuilds all geometry derived from Model, in this order: board regions, outline and
    /// substrate, size, copper regions, silkscreen, drills, copper surfaces with and without zones,
    /// then per-layer machining zones. Does nothing when no model is loaded.
    /// </summary>
    private void ComputeGeometry()
    {
        if (Model == null)
            return;

        // Clears the earlier results first, so if a builder below throws, values from the previous
        // board are not left beside a new model.
        BoardOutline = null;
        BoardRegions = new List<BoardRegion>();
        SubstratePolygon = new PathsD();
        SilkscreenRegions = null;
        SilkscreenSurfaces = null;

        // The edge-cut topology comes back through an out parameter and is stored next to the
        // regions.
        BoardRegions =
            BoardRegionBuilder.BuildAll(
                Model,
                out var edgeCutTopology);

        EdgeCutTopology = edgeCutTopology;

        if (BoardRegions.Count > 0)
        {
            // The first region is taken as the board outline; the substrate is built from all
            // regions so the others can become holes in it.
            BoardOutline = BoardRegions[0];

            SubstratePolygon =
                BoardRegionBuilder
                    .BuildSubstrateWithHoles(
                        BoardRegions);
        }
        else
        {
            BoardOutline = null;
            SubstratePolygon = new PathsD();
        }

        // Size comes from the model bounds, not from the outline; for example bounds 5 to 105 in X
        // give a width of 100.
        BoardWidth = Model.MaxX - Model.MinX;
        BoardHeight = Model.MaxY - Model.MinY;

        var regionSet =
            CopperRegionBuilder.Build(
                Model.Segments,
                Model.ArcSegments,
                Model.Pads,
                Model.Vias 
            );

        CopperRegions = regionSet;

        SilkscreenRegions =
            SilkscreenRegionBuilder.Build(
                Model.Silkscreen);

        SilkscreenSurfaces =
            SilkscreenBooleanBuilder.BuildSurfaces(
                SilkscreenRegions);

        DrillRegions =
            DrillRegionBuilder
                .BuildByExactDiameter(
                    Model);




        // Surfaces are built for each copper region on both sides before the merges and the
        // machining-zone step below, which read those regions.
        foreach (var region in regionSet.Top)
        {
            CopperBooleanBuilder.BuildSurfaces(region);
        }

        foreach (var region in regionSet.Bottom)
        {
            CopperBooleanBuilder.BuildSurfaces(region);
        }

        // Merged twice, once with an empty zone list and once with the model's zones, so UseZones
        // can switch between them without rebuilding.
        CopperSurfaces =
            RegionsZonesMerger.Merge(
                regionSet,
                Enumerable.Empty<Geometry.Zone>());

        CopperSurfacesWithZones =
            RegionsZonesMerger.Merge(
                regionSet,
                Model.Zones);

        // Every geometry rebuild selects the zone-merged surfaces as active, whatever UseZones
        // held before.
        SetUseZones(true);

        // Machining zones need a closed outline, so both sides are set to null when there is none.
        if (BoardOutline?.Outline != null &&
            BoardOutline.Outline.Count >= 3)
        {
            // Built from the copper regions' own surfaces, not from the zone-merged sets.
            var topSurfaces =
                regionSet.Top
                    .SelectMany(r => r.Surfaces)
                    .ToList();

            TopZones =
                MachiningZones.Build(
                    topSurfaces,
                    BoardOutline.Outline);

            var bottomSurfaces =
                regionSet.Bottom
                    .SelectMany(r => r.Surfaces)
                    .ToList();

            BottomZones =
                MachiningZones.Build(
                    bottomSurfaces,
                    BoardOutline.Outline);
        }
        else
        {
            TopZones = null;
            BottomZones = null;
        }
    }

    /// <summary>
    /// Builds contour toolpaths for the chosen layers from the active copper surfaces and records
    /// one contouring validation per computed layer; when only one layer is computed, it may add a
    /// warning for the other.
    /// </summary>
    public void CalculateContourToolpaths(
    Tool tool,
    ContourRangeMode rangeMode,
    int extraPasses,
    int passOverlap,
    CalcContoursForm.LayerSelection layer,
    CutSide cutSide,
    double extraOffset)
    {
        // Old validations for the requested layers are removed first, so they are gone even when
        // the method returns early below.
        if (layer == CalcContoursForm.LayerSelection.Top
            || layer == CalcContoursForm.LayerSelection.Both)
            ClearCalculationValidation(JobType.Contouring, BoardLayer.Top);

        if (layer == CalcContoursForm.LayerSelection.Bottom
            || layer == CalcContoursForm.LayerSelection.Both)
            ClearCalculationValidation(JobType.Contouring, BoardLayer.Bottom);

        // With no copper regions it returns after clearing the validations, leaving the existing
        // toolpaths as they were.
        if (CopperRegions == null)
            return;

        // Boundary mode needs the outline as a limit and an outside cut; both are checked before
        // any state changes.
        if (rangeMode == ContourRangeMode.UntilBoardBoundary)
        {
            if (!HasBoardOutline)
            {
                throw new InvalidOperationException(
                    "A valid PCB board outline is required " +
                    "for boundary contouring.");
            }

            if (cutSide != CutSide.Outside)
            {
                throw new InvalidOperationException(
                    "Contouring until the board boundary " +
                    "requires Outside cut side.");
            }
        }

        ActiveContourTool = tool;
        // Negative extra passes count as zero, so -2 gives 1 pass and 3 gives 4.
        int totalPasses = 1 + Math.Max(0, extraPasses);
        // Percent becomes a fraction capped at 0.95: 50 gives 0.5 and 120 gives 0.95.
        double passOverlapFraction = Math.Clamp(passOverlap / 100.0, 0.0, 0.95);
        // The sign of the configured depth is dropped, so -0.05 and 0.05 both give 0.05.
        double contourCutDepth = Math.Abs(CuttingDefaults.Contouring.CutDepth);

        // Follows UseZones, so contours include zone copper only when zones are enabled.
        var surfaceSet = ActiveCopperSurfaces;

        if (surfaceSet == null)
            return;

        // Requested layers are set to null before computing, so a layer with no surfaces ends up
        // with no toolpath rather than an old one.
        if (layer == CalcContoursForm.LayerSelection.Top
            || layer == CalcContoursForm.LayerSelection.Both)
        {
            TopContourToolpath = null;
        }

        if (layer == CalcContoursForm.LayerSelection.Bottom
            || layer == CalcContoursForm.LayerSelection.Both)
        {
            BottomContourToolpath = null;
        }

        if (layer == CalcContoursForm.LayerSelection.Top
            || layer == CalcContoursForm.LayerSelection.Both)
        {
            // Each surface outline and each of its holes is passed as its own closed polygon, so
            // holes get contoured too.
            var contourPolygons =
                new List<List<ValueTuple<double, double>>>();

            foreach (var surface in surfaceSet.Top)
            {
                contourPolygons.Add(
                    surface.Outline.ToList());

                foreach (var hole in surface.Holes)
                {
                    contourPolygons.Add(
                        hole.ToList());
                }
            }

            // With no polygons the toolpath stays null, but the validation below still runs on
            // that null toolpath.
            TopContourToolpath =
                contourPolygons.Count > 0
                    ? ContourToolpathBuilder.Build(
                        contourPolygons,
                        tool,
                        contourCutDepth,
                        cutSide,
                        extraOffset,
                        rangeMode,
                        BoardOutline?.Outline,
                        totalPasses,
                        passOverlapFraction)
                    : null;
            var topContourValidation = BuildContourValidation(
                surfaceSet.Top,
                TopContourToolpath,
                tool,
                contourCutDepth,
                BoardLayer.Top,
                cutSide,
                extraOffset);
            SetCalculationValidation(topContourValidation);
        }

        if (layer == CalcContoursForm.LayerSelection.Bottom
            || layer == CalcContoursForm.LayerSelection.Both)
        {
            var contourPolygons =
                new List<List<ValueTuple<double, double>>>();

            foreach (var surface in surfaceSet.Bottom)
            {
                contourPolygons.Add(
                    surface.Outline.ToList());

                foreach (var hole in surface.Holes)
                {
                    contourPolygons.Add(
                        hole.ToList());
                }
            }

            BottomContourToolpath =
                contourPolygons.Count > 0
                    ? ContourToolpathBuilder.Build(
                        contourPolygons,
                        tool,
                        contourCutDepth,
                        cutSide,
                        extraOffset,
                        rangeMode,
                        BoardOutline?.Outline,
                        totalPasses,
                        passOverlapFraction)
                    : null;
            var bottomContourValidation = BuildContourValidation(
                surfaceSet.Bottom,
                BottomContourToolpath,
                tool,
                contourCutDepth,
                BoardLayer.Bottom,
                cutSide,
                extraOffset);
            SetCalculationValidation(bottomContourValidation);
        }

        // When only one side was computed, the other side is checked: if it has copper but no
        // contour toolpath, a warning replaces any contouring entry for that side.
        if (layer == CalcContoursForm.LayerSelection.Bottom
            && surfaceSet.Top.Count > 0
            && TopContourToolpath == null)
            SetMissingContourWarning(BoardLayer.Top);
        if (layer == CalcContoursForm.LayerSelection.Top
            && surfaceSet.Bottom.Count > 0
            && BottomContourToolpath == null)
            SetMissingContourWarning(BoardLayer.Bottom);
    }

    /// <summary>
    /// Multi-tool clearing: checks the board and inputs, computes a plan for each requested layer
    /// that has copper, and only then applies the results. A throw from either layer therefore
    /// leaves all stored clearing results unchanged, though a failure validation may already be
    /// recorded.
    /// </summary>
    public void CalculateClearingToolpaths(
        Tool masterTool,
        Tool bulkTool,
        Tool restTool,
        double cutDepth,
        double passOverlapPercent,
        double extraCopperClearance,
        BoardLayer layer,
        PathsD keepOuts = null)
    {
        // Clearing works inside the substrate, so a closed outline and a non-empty substrate are
        // both required.
        if (!HasBoardOutline || SubstratePolygon.Count == 0)
        {
            throw new InvalidOperationException(
                "Non-copper clearing requires a valid closed board contour.");
        }

        // Clearing always protects the zone-merged copper, whatever UseZones says.
        var surfaces = CopperSurfacesWithZones
            ?? throw new InvalidOperationException(
                "No merged copper and zone surfaces are available.");

        ClearingMultiToolPlan topPlan = null;
        ClearingMultiToolPlan bottomPlan = null;

        ClearingMultiToolToolpathBuilder.CreateStageDefinitions(
            masterTool,
            bulkTool,
            restTool,
            cutDepth);

        // Overlap must be a finite percentage from 0 to 95, matching the contour cap of 0.95.
        if (!double.IsFinite(passOverlapPercent)
            || passOverlapPercent < 0.0
            || passOverlapPercent > 95.0)
        {
            throw new ArgumentOutOfRangeException(
                nameof(passOverlapPercent),
                "Clearing overlap must be between 0 and 95 percent.");
        }

        if (!double.IsFinite(extraCopperClearance)
            || extraCopperClearance < 0.0)
        {
            throw new ArgumentOutOfRangeException(
                nameof(extraCopperClearance));
        }

        double passOverlapFraction = passOverlapPercent / 100.0;

        // A layer with no copper surfaces is skipped here, keeps a null plan and is then reported
        // as having no protected copper.
        if ((layer == BoardLayer.Top ||
             layer == BoardLayer.Both) &&
            surfaces.Top.Count > 0)
        {
            topPlan = CalculateMultiToolRoughingLayer(
                surfaces.Top,
                BoardLayer.Top,
                masterTool,
                bulkTool,
                restTool,
                cutDepth,
                passOverlapFraction,
                extraCopperClearance,
                keepOuts);
        }

        if ((layer == BoardLayer.Bottom ||
             layer == BoardLayer.Both) &&
            surfaces.Bottom.Count > 0)
        {
            bottomPlan = CalculateMultiToolRoughingLayer(
                surfaces.Bottom,
                BoardLayer.Bottom,
                masterTool,
                bulkTool,
                restTool,
                cutDepth,
                passOverlapFraction,
                extraCopperClearance,
                keepOuts);
        }

        if (layer == BoardLayer.Top ||
            layer == BoardLayer.Both)
        {
            ApplyMultiToolRoughingResult(
                topPlan,
                BoardLayer.Top);
        }

        if (layer == BoardLayer.Bottom ||
            layer == BoardLayer.Both)
        {
            ApplyMultiToolRoughingResult(
                bottomPlan,
                BoardLayer.Bottom);
        }
    }

    /// <summary>
    /// Computes one layer's multi-tool plan: builds the clearing regions, runs the master pass,
    /// checks that it surrounds every track, builds the bulk, rest and master/detail plan from that
    /// master result and validates every stage. Throws on the first failed check.
    /// </summary>
    private ClearingMultiToolPlan CalculateMultiToolRoughingLayer(
        IReadOnlyCollection<CopperSurface> protectedCopper,
        BoardLayer layer,
        Tool masterTool,
        Tool bulkTool,
        Tool restTool,
        double cutDepth,
        double overlapFraction,
        double extraCopperClearance,
        PathsD keepOuts)
    {
        IReadOnlyList<ClearingRegion> regions =
                ClearingRegionBuilder.Build(
                    SubstratePolygon,
                    protectedCopper,
                    extraCopperClearance,
                    keepOuts);

        ClearingToolpath masterResult =
            ClearingMasterPassBuilder.Build(
                regions,
                masterTool,
                cutDepth,
                overlapFraction);

        // The master contours are wrapped in a plain Toolpath because the open-contour check takes
        // that type.
        var masterResultToolpath =
            new Toolpath
            {
                ToolId = masterResult.ToolId
            };

        masterResultToolpath.Contours.AddRange(
            masterResult.MasterContours);

        // Looks for copper outline sections the master contours fail to follow, using the outside
        // cut side and the extra clearance as offset; the tolerance is at least 0.001, so a
        // configured 0 becomes 0.001.
        List<List<ValueTuple<double, double>>>
            missingMasterPaths =
            OpenContourValidator.FindMissingPaths(
                protectedCopper,
                masterResultToolpath,
                masterTool,
                cutDepth,
                CutSide.Outside,
                extraCopperClearance,
                Math.Max(
                    CuttingDefaults.Clearing.ValidationTolerance,
                    0.001));

        // Stops before the bulk stage: the failure is recorded with the missing sections so the
        // viewport can mark them, then thrown.
        if (missingMasterPaths.Count > 0)
        {
            string warningMessage =
                    "Multi Tool calculation stopped before Bulk clearing. " +
                "Not all copper tracks can be contoured with the selected " +
                "Master / Detail tool. " +
                $"{missingMasterPaths.Count} section(s) " +
                "are marked in red in the viewport.";

            SetCalculationValidation(
                new CalculationValidation
                {
                    OperationType = JobType.Clearing,
                    LayerSide = layer,
                    IssueState = CalculationValidationState.Fail,
                    IssueMessage = warningMessage,
                    MissingPaths = missingMasterPaths
                });
            throw new InvalidOperationException(warningMessage);
        }

        // The already computed master result is passed in so the plan reuses it rather than
        // building it again.
        var multiTool = ClearingMultiToolToolpathBuilder.BuildPlan(
            regions,
            masterTool,
            bulkTool,
            restTool,
            cutDepth,
            overlapFraction,
            masterResult);

        ValidateAndOptimizeMultiToolPlan(
            multiTool,
            protectedCopper,
            layer,
            extraCopperClearance,
            keepOuts);

        return multiTool;
    }

    /// <summary>
    /// Validates every stage of a plan and collects the errors, so one failure message lists the
    /// problems of all stages, each prefixed with its stage kind. Records a failure and throws when
    /// any stage has errors.
    /// </summary>
    private void ValidateAndOptimizeMultiToolPlan(
        ClearingMultiToolPlan plan,
        IReadOnlyCollection<CopperSurface> protectedCopper,
        BoardLayer layer,
        double extraCopperClearance,
        PathsD keepOuts)
    {
        var errors = new List<string>();

        foreach (ClearingMultiToolStage stage in plan.Stages)
        {
            // Stay-down linking is applied only to stages that do not already have a result.
            stage.StayDownResult ??= ClearingStayDownLinkBuilder.Apply(stage.Toolpath);

            // Only the master/detail stage may have tool-sized contour reduction and settling
            // against earlier contours allowed; the bulk and rest stages are validated without
            // them.
            bool allowToolSizedContourReduction =
                stage.Kind == ClearingMultiToolStageKind.MasterDetail;

            stage.SafetyValidation =
                ClearingToolpathValidator.Validate(
                    stage.Toolpath,
                    SubstratePolygon,
                    protectedCopper,
                    extraCopperClearance,
                    keepOuts,
                    CuttingDefaults.Clearing.ValidationTolerance,
                    allowToolSizedContourReduction,
                    allowPreviousContourSettling: allowToolSizedContourReduction);

            errors.AddRange(
                stage.SafetyValidation.Errors.Select(
                    error => $"{stage.Kind}: {error}"));
        }

        if (errors.Count == 0)
            return;

        string message =
            "Multi Tool clearing safety validation failed. " +
            string.Join(" ", errors);

        SetCalculationValidation(
            new CalculationValidation
            {
                OperationType = JobType.Clearing,
                LayerSide = layer,
                IssueState = CalculationValidationState.Fail,
                IssueMessage = message
            });

        throw new InvalidOperationException(message);
    }

    /// <summary>
    /// Stores a layer's multi-tool result, clears that layer's single-tool fields and records an
    /// Info validation; a null result means the layer had no protected copper.
    /// </summary>
    private void ApplyMultiToolRoughingResult(
        ClearingMultiToolPlan result,
        BoardLayer layer)
    {
        if (layer == BoardLayer.Top)
        {
            TopClearingMultiToolPlan = result;
            TopClearingRegions = result?.Regions;
            TopClearingToolpath = null;
            TopClearingValidation = null;
            TopClearingCoverage = null;
        }
        else
        {
            BottomClearingMultiToolPlan = result;
            BottomClearingRegions = result?.Regions;
            BottomClearingToolpath = null;
            BottomClearingValidation = null;
            BottomClearingCoverage = null;
        }

        // The message gives the stock each stage removed in mm² with up to three decimals, so
        // 12.34567 prints as 12.346; the rest part is left out when there is no rest stage, and
        // the remaining stock is worded as below a threshold only when the detail filter ignored
        // geometry.
        SetCalculationValidation(
            new CalculationValidation
            {
                OperationType = JobType.Clearing,
                LayerSide = layer,
                IssueState = CalculationValidationState.Info,
                IssueMessage = result == null
                    ? "No protected copper was found on this layer, " +
                      "so no Multi Tool preview was generated."
                    : $"Multi Tool clearing calculated: Bulk removed " +
                      $"{result.BulkStage.StockRemovedMm2:0.###} mm²" +
                      $"{(result.RestStage == null ? string.Empty : $", Rest removed {result.RestStage.StockRemovedMm2:0.###} mm²")}" +
                      $", Master / Detail removed " +
                      $"{result.MasterDetailStage.StockRemovedMm2:0.###} mm², " +
                      $"and " +
                      $"{ClearingToolpathValidator.AreaMm2(ClearingToolpathValidator.ToPaths64(result.RemainingStock)):0.###} mm² " +
                      $"{(result.DetailFilter?.HasIgnoredGeometry == true ? "remains after the final stage." : "remains physically unreachable.")}" +
                      (result.DetailFilter?.HasIgnoredGeometry == true
                          ? $" Final detail stock below " +
                            $"{0.1:0.##} mm " +
                            $"physical thickness was ignored " +
                            $"({result.DetailFilter.IgnoredStockMm2:0.######} mm² stock)."
                          : string.Empty)
            });
    }

    /// <summary>
    /// Single-tool clearing: same checks as the multi-tool overload plus a finite, non-negative cut
    /// depth (zero is accepted), then computes each requested layer that has copper and applies the
    /// results once both are done.
    /// </summary>
    public void CalculateClearingToolpaths(
        Tool tool,
        double cutDepth,
        double passOverlapPercent,
        double extraCopperClearance,
        BoardLayer layer,
        PathsD keepOuts = null)
    {
        ArgumentNullException.ThrowIfNull(tool);

        if (!HasBoardOutline || SubstratePolygon.Count == 0)
        {
            throw new InvalidOperationException(
                "Non-copper clearing requires a valid closed board contour.");
        }

        var surfaces = CopperSurfacesWithZones
            ?? throw new InvalidOperationException(
                "No merged copper and zone surfaces are available.");

        if (!double.IsFinite(cutDepth) || cutDepth < 0.0)
            throw new ArgumentOutOfRangeException(nameof(cutDepth));

        if (!double.IsFinite(passOverlapPercent) ||
            passOverlapPercent < 0.0 ||
            passOverlapPercent > 95.0)
        {
            throw new ArgumentOutOfRangeException(
                nameof(passOverlapPercent),
                "Clearing overlap must be between 0 and 95 percent.");
        }

        if (!double.IsFinite(extraCopperClearance) || extraCopperClearance < 0.0)
            throw new ArgumentOutOfRangeException(nameof(extraCopperClearance));

        double overlapFraction = passOverlapPercent / 100.0;

        SingleToolClearingLayerCalculation topCalculation = null;
        SingleToolClearingLayerCalculation bottomCalculation = null;

        if ((layer == BoardLayer.Top || layer == BoardLayer.Both)
            && surfaces.Top.Count > 0)
        {
            topCalculation = CalculateSingleToolClearingLayer(
                surfaces.Top,
                tool,
                cutDepth,
                overlapFraction,
                extraCopperClearance,
                keepOuts);
        }

        if ((layer == BoardLayer.Bottom || layer == BoardLayer.Both)
            && surfaces.Bottom.Count > 0)
        {
            bottomCalculation = CalculateSingleToolClearingLayer(
                surfaces.Bottom,
                tool,
                cutDepth,
                overlapFraction,
                extraCopperClearance,
                keepOuts);
        }

        // The tool is stored only after both layers were computed without throwing.
        ActiveClearingTool = tool;

        if (layer == BoardLayer.Top || layer == BoardLayer.Both)
            ApplyClearingCalculation(topCalculation, BoardLayer.Top);

        if (layer == BoardLayer.Bottom || layer == BoardLayer.Both)
            ApplyClearingCalculation(bottomCalculation, BoardLayer.Bottom);
    }

    /// <summary>
    /// Computes one layer with one tool: builds regions, the toolpath, residual passes and
    /// stay-down links, then runs safety validation, the open-contour check on the master contours
    /// and the coverage check, all on the finished toolpath.
    /// </summary>
    private SingleToolClearingLayerCalculation CalculateSingleToolClearingLayer(
        IReadOnlyCollection<CopperSurface> protectedCopper,
        Tool tool,
        double cutDepth,
        double overlapFraction,
        double extraCopperClearance,
        PathsD keepOuts)
    {
        IReadOnlyList<ClearingRegion> regions =
            ClearingRegionBuilder.Build(
                SubstratePolygon,
                protectedCopper,
                extraCopperClearance,
                keepOuts);

        ClearingToolpath toolpath =
            ClearingSingleToolToolpathBuilder.Build(
                regions,
                tool,
                cutDepth,
                overlapFraction);

        // Residual passes are added before linking and validation so both see the final set of
        // passes.
        ClearingResidualBuildResult residual =
            FendaTor.Cam.Toolpaths.ClearingResidualPassBuilder.Apply(
                regions,
                toolpath);

        ClearingStayDownLinkBuilder.Apply(toolpath);

        ClearingToolpathValidationResult safety =
            ClearingToolpathValidator.Validate(
                toolpath,
                SubstratePolygon,
                protectedCopper,
                extraCopperClearance,
                keepOuts,
                CuttingDefaults.Clearing.ValidationTolerance,
                allowToolSizedContourReduction: true,
                allowPreviousContourSettling: true);

        var debugToolpath = new Toolpath
        {
            ToolId = toolpath.ToolId
        };

        debugToolpath.Contours.AddRange(toolpath.MasterContours);

        // Same master-contour check as in multi-tool mode, but its result is only recorded here,
        // not thrown.
        List<List<ValueTuple<double, double>>> missingMasterPaths =
            OpenContourValidator.FindMissingPaths(
                protectedCopper,
                debugToolpath,
                tool,
                cutDepth,
                CutSide.Outside,
                extraCopperClearance,
                Math.Max(
                    CuttingDefaults.Clearing.ValidationTolerance,
                    0.001));

        ClearingCoverageResult coverage =
            ClearingCoverageValidator.Validate(
                regions,
                toolpath,
                0.0001);

        // Bundles all results so the layer can be computed in full before any stored state
        // changes.
        return new SingleToolClearingLayerCalculation(
            regions,
            toolpath,
            safety,
            coverage,
            missingMasterPaths,
            residual);
    }

    /// <summary>
    /// Stores a single-tool result for one layer, clears that layer's multi-tool plan and records a
    /// validation; a null calculation clears the layer's results.
    /// </summary>
    private void ApplyClearingCalculation(
        SingleToolClearingLayerCalculation calculation,
        BoardLayer layer)
    {
        if (layer == BoardLayer.Top)
        {
            TopClearingMultiToolPlan = null;
            TopClearingRegions = calculation?.Regions;
            TopClearingToolpath = calculation?.Toolpath;
            TopClearingValidation = calculation?.Safety;
            TopClearingCoverage = calculation?.Coverage;
        }
        else
        {
            BottomClearingMultiToolPlan = null;
            BottomClearingRegions = calculation?.Regions;
            BottomClearingToolpath = calculation?.Toolpath;
            BottomClearingValidation = calculation?.Safety;
            BottomClearingCoverage = calculation?.Coverage;
        }

        SetClearingCalculationValidation(
            calculation,
            layer);
    }

    /// <summary>
    /// Picks one state in priority order: missing master sections fail, then a failed safety check,
    /// then incomplete coverage or rest material as Info, else Pass. The toolpaths are stored in
    /// every case.
    /// </summary>
    private void SetClearingCalculationValidation(
        SingleToolClearingLayerCalculation calculation,
        BoardLayer layer)
    {
        // No copper on the layer is reported as a warning that still counts as completed.
        if (calculation is null)
        {
            SetCalculationValidation(
                new CalculationValidation
                {
                    OperationType = JobType.Clearing,
                    LayerSide = layer,
                    IssueState = CalculationValidationState.Warning,
                    IssueMessage =
                        "No protected copper was found on this layer, " +
                        "so no clearing paths were generated. " +
                        "The calculation completed successfully."
                });

            return;
        }

        CalculationValidationState state;
        string message;

        if (calculation.MissingMasterPaths.Count > 0)
        {
            state = CalculationValidationState.Fail;

            message =
                "Not all copper tracks can be contoured. " +
                $"{calculation.MissingMasterPaths.Count} " +
                "section(s) appear to be missing. " +
                "They are marked in red in the viewport. " +
                "Please check the Cut Settings and make sure " +
                "the selected bit can pass completely around " +
                "each track. " +
                "The clearing calculations were saved successfully. " +
                "Please review the highlighted sections before continuing.";
        }
        else if (!calculation.Safety.IsValid)
        {
            state = CalculationValidationState.Fail;

            message =
                "The calculated toolpaths did not pass " +
                "clearing safety validation. " +
                string.Join(" ", calculation.Safety.Errors) +
                " The clearing calculations were saved successfully. " +
                "Please review the Cut Settings and the highlighted " +
                "geometry before continuing.";
        }
        else if (!calculation.Coverage.IsComplete ||
                 calculation.Coverage.HasRestMaterial)
        {
            state = CalculationValidationState.Info;

            int residualPasses =
                calculation.Residual.AddedPassCount;

            // Remaining stock is missed reachable plus unreachable area, for example 0.2 + 0.05
            // gives 0.25 mm².
            double remainingArea =
                calculation.Coverage.MissedReachableAreaMm2 +
                calculation.Coverage.UnreachableAreaMm2;

            string residualText =
                $"Clearing completed and residual cleanup added {residualPasses} " +
                $"pass(es). ";
            
            message =
                residualText +
                $"Approximately {remainingArea:0.###} mm² of copper " +
                $"stock remains " +
                $"({calculation.Coverage.MissedReachableAreaMm2:0.###} mm² " +
                $"reachable, " +
                $"{calculation.Coverage.UnreachableAreaMm2:0.###} mm² " +
                "physically unreachable). " +
                "The calculations were saved successfully. " +
                "Review the remaining stock before continuing.";
        }
        else
        {
            state = CalculationValidationState.Pass;

            int residualPasses =
                calculation.Residual.AddedPassCount;

            string residualText =
                $"and residual cleanup added {residualPasses} pass(es). ";

            message =
                "Clearing completed successfully. " +
                $"{calculation.Toolpath.Zones.Count} zone(s) " +
                $"were validated " + residualText +
                "The calculations were saved successfully.";
        }

        // MissingPaths is attached even when empty, so the viewport receives a list in every case.
        SetCalculationValidation(
            new CalculationValidation
            {
                OperationType = JobType.Clearing,
                LayerSide = layer,
                IssueState = state,
                IssueMessage = message,
                MissingPaths = calculation.MissingMasterPaths
            });
    }

    /// <summary>
    /// Runs the general contour validator and, only if it passes, also looks for open contour
    /// sections with a fixed tolerance of 0.1; any sections found turn the result into a failure
    /// that carries them.
    /// </summary>
    private static CalculationValidation BuildContourValidation(
        IReadOnlyCollection<CopperSurface> sourceSurfaces,
        Toolpath toolpath,
        Tool tool,
        double cutDepth,
        BoardLayer layerSide,
        CutSide cutSide,
        double extraOffset)
    {
        CalculationValidation validation =
            ContourCalculationValidator.Validate(
                sourceSurfaces,
                toolpath,
                layerSide,
                cutSide,
                extraOffset);

        if (validation.IssueState != CalculationValidationState.Pass)
            return validation;

        var missing = OpenContourValidator.FindMissingPaths(
            sourceSurfaces, toolpath, tool, cutDepth, cutSide, extraOffset, 0.1);

        if (missing.Count == 0)
            return validation;

        return new CalculationValidation
        {
            OperationType = JobType.Contouring,
            LayerSide = layerSide,
            IssueState = CalculationValidationState.Fail,
            IssueMessage =
                $"{missing.Count} open contour(s) sections found." +
                $"{Environment.NewLine}See markers to spot the open contour(s).",
            MissingPaths = missing
        };
    }

    /// <summary>
    /// Records a contouring warning for a side that has copper but no computed contours.
    /// </summary>
    private void SetMissingContourWarning(BoardLayer layerSide)
    {
        SetCalculationValidation(
            new CalculationValidation
            {
                OperationType = JobType.Contouring,
                LayerSide = layerSide,
                IssueState = CalculationValidationState.Warning,
                IssueMessage =
                    $"{layerSide} layer contains copper pads or tracks, " +
                    "but no contouring has been calculated."
            });
    }

    /// <summary>
    /// Replaces any entry with the same operation type and layer, so the list holds at most one per
    /// pair, and raises the change event on every call.
    /// </summary>
    public void SetCalculationValidation(CalculationValidation validation)
    {
        ArgumentNullException.ThrowIfNull(validation);

        _calculationValidations.RemoveAll(
            result =>
                result.OperationType == validation.OperationType &&
                result.LayerSide == validation.LayerSide);
        _calculationValidations.Add(validation);
        CalculationValidationsChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Raises the change event only if something was removed.
    /// </summary>
    public void ClearCalculationValidation(JobType operationType, BoardLayer layerSide)
    {
        if (_calculationValidations.RemoveAll(
            result => result.OperationType == operationType && result.LayerSide == layerSide) > 0)
        {
            CalculationValidationsChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Empties the whole list, raising the event only when the list was not already empty.
    /// </summary>
    private void ClearCalculationValidations()
    {
        if (_calculationValidations.Count == 0)
            return;

        _calculationValidations.Clear();
        CalculationValidationsChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Replaces the alignment pin data as a whole; RecomputeWorldOrigin reads its PinsWorld list.
    /// </summary>
    public void SetAlignmentPins(
    AlignmentPinsForm.AlignmentPinMode mode,
    IReadOnlyList<PointF> pinsWorld,
    double pinDiameter,
    Tool tool,
    double? horizontalSpacing,
    double? verticalSpacing,
    AlignmentPinPlacementMode placementMode)
    {
        AlignmentPins = new AlignmentPinsData(
            mode,
            pinsWorld,
            pinDiameter,
            tool,
            horizontalSpacing,
            verticalSpacing,
            placementMode);
    }

    public void ClearAlignmentPins()
    {
        AlignmentPins = null;
    }

    /// <summary>
    /// Drops every CAM result, active tool, alignment pin and validation but keeps the board, its
    /// geometry and the settings, so calculations can be rerun on the same board.
    /// </summary>
    public void ClearCalculatedCamState()
    {
        TopContourToolpath = null;
        BottomContourToolpath = null;
        ActiveContourTool = null;

        TopClearingRegions = null;
        BottomClearingRegions = null;
        TopClearingToolpath = null;
        BottomClearingToolpath = null;
        TopClearingValidation = null;
        BottomClearingValidation = null;
        TopClearingCoverage = null;
        BottomClearingCoverage = null;
        TopClearingMultiToolPlan = null;
        BottomClearingMultiToolPlan = null;
        ActiveClearingTool = null;

        OuterEdgeCut = null;
        InnerEdgeCut = null;
        ActiveEdgeMillTool = null;
        ActiveInnerMillTool = null;

        ActiveDrillTool = null;
        AlignmentPins = null;

        DrillOperations.Clear();
        AlignmentPinOperations.Clear();
        SolderMaskToolpaths.Clear();
        LaserAblationToolpaths.Clear();
        SilkscreenToolpaths.Clear();

        ClearCalculationValidations();
    }

    /// <summary>
    /// Drops the CAM results first, then the board and every piece of derived geometry;
    /// WorldOrigin, UseZones, settings, session and license are kept.
    /// </summary>
    public void ClearLoadedBoardState()
    {
        ClearCalculatedCamState();

        Model = null;
        LoadedFilePath = null;
        _lastImportInfo = null;

        BoardOutline = null;
        // Collections are set to empty instances rather than null, as ComputeGeometry also does.
        BoardRegions = new List<BoardRegion>();
        SubstratePolygon = new PathsD();
        EdgeCutTopology = EdgeCutTopologyResult.None();

        CopperRegions = null;
        CopperSurfaces = null;
        CopperSurfacesWithZones = null;
        ActiveCopperSurfaces = null;

        SilkscreenRegions = null;
        SilkscreenSurfaces = null;
        DrillRegions = null;

        TopZones = null;
        BottomZones = null;

        BoardWidth = 0;
        BoardHeight = 0;

        WorldOriginX = 0;
        WorldOriginY = 0;
    }

    /// <summary>
    /// A fresh project is an empty board plus a session rebuilt from the current cutting defaults.
    /// </summary>
    public void StartNewProjectSession()
    {
        ClearLoadedBoardState();
        ResetProjectSession();
    }

    public void CloseProjectState()
    {
        StartNewProjectSession();
    }

    /// <summary>
    /// True clears the board and the session; false keeps the board and clears only the CAM
    /// results.
    /// </summary>
    public void ResetApex(bool clearModel = true)
    {
        if (clearModel)
        {
            StartNewProjectSession();
        }
        else
        {
            ClearCalculatedCamState();
        }
    }

    /// <summary>
    /// Writes the G-code text to the application data folder, creating the folder when absent, then
    /// opens the file in notepad.exe through the shell; the quotes keep paths with spaces as one
    /// argument.
    /// </summary>
    public void WriteResultToAppData(
        string fileName,
        GCodeBuildResult result)
    {
        string dir = AppCore.AppDataFolder;

        if (!Directory.Exists(dir))
            Directory.CreateDirectory(dir);

        string fullPath = Path.Combine(dir, fileName);

        File.WriteAllText(fullPath, result.GCodeText);

        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
        {
            FileName = "notepad.exe",
            Arguments = "\"" + fullPath + "\"",
            UseShellExecute = true
        });
    }

    /// <summary>
    /// Same as the app-data variant but for a given folder; CreateDirectory does nothing when the
    /// folder already exists.
    /// </summary>
    public void WriteResultToFolder(
        string folder,
        string fileName,
        GCodeBuildResult result)
    {
        Directory.CreateDirectory(folder);

        string fullPath = Path.Combine(folder, fileName);

        File.WriteAllText(fullPath, result.GCodeText);

        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
        {
            FileName = "notepad.exe",
            Arguments = "\"" + fullPath + "\"",
            UseShellExecute = true
        });
    }

    /// <summary>
    /// Writes each contour's points to a text file in the application data folder and opens it; a
    /// null toolpath writes nothing.
    /// </summary>
    public void DumpToolpathToText(Toolpath toolpath, string fileName)
    {
        if (toolpath == null)
            return;

        var sb = new System.Text.StringBuilder();

        sb.AppendLine($"Toolpath dump - {DateTime.Now}");
        sb.AppendLine($"Contours: {toolpath.Contours.Count}");
        sb.AppendLine();

        int contourIndex = 0;

        foreach (var contour in toolpath.Contours)
        {
            sb.AppendLine($"--- Contour {contourIndex} ---");
            sb.AppendLine($"Points: {contour.Path.Count}");

            int pointIndex = 0;

            foreach (var p in contour.Path)
            {
                // Indices are padded to four digits and coordinates have four decimals, so point 7
                // at (1.5, 2) prints as "0007: X=1.5000, Y=2.0000".
                sb.AppendLine(
                    $"{pointIndex:0000}: X={p.Item1:F4}, Y={p.Item2:F4}");

                pointIndex++;
            }

            sb.AppendLine();
            contourIndex++;
        }

        string dir = AppCore.AppDataFolder;
        Directory.CreateDirectory(dir);

        string fullPath = Path.Combine(dir, fileName);

        File.WriteAllText(fullPath, sb.ToString());

        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
        {
            FileName = "notepad.exe",
            Arguments = "\"" + fullPath + "\"",
            UseShellExecute = true
        });
    }

    /// <summary>
    /// Creates the fallback drill once and caches it in ActiveDrillTool; since
    /// ClearCalculatedCamState nulls that field, the next call afterwards creates a new one.
    /// </summary>
    public Tool GetOrCreateDefaultDrillTool()
    {
        if (ActiveDrillTool != null)
            return ActiveDrillTool;

        ActiveDrillTool = new Tool
        {
            ToolId = 9999,
            ToolName = "FallBack Drill",
            Type = ToolType.Drill,
            MillDiameter = 1.0,
            TipSize = 0.0,
            Angle = 0.0,
            CncRpm = 12000
        };

        return ActiveDrillTool;
    }

    /// <summary>
    /// Reference point that RecomputeWorldOrigin turns into WorldOriginX and WorldOriginY; the pin
    /// modes take the matching entry of the alignment pins.
    /// </summary>
    public enum WorldOriginMode
    {
        UpperLeft,
        UpperRight,
        LowerRight,
        LowerLeft,
        Center,
        AlignmentPin1,
        AlignmentPin2,
        AlignmentPin3,
        AlignmentPin4
    }



    /// <summary>
    /// Plain container for the Z, feed, spindle and XY ranges and the operation count of a job.
    /// </summary>
    public sealed class JobSummaryInfo
    {
        public double LowestZ { get; set; }
        public double HighestZ { get; set; }
        public double MinFeed { get; set; }
        public double MaxFeed { get; set; }
        public int MinSpindle { get; set; }
        public int MaxSpindle { get; set; }
        public double MinX { get; set; }
        public double MaxX { get; set; }
        public double MinY { get; set; }
        public double MaxY { get; set; }
        public int OperationCount { get; set; }
    }

    /// <summary>
    /// Sets the import format and its units, and resets the output units to match.
    /// </summary>
    public void SetImportContext(ImportFormat format)
    {
        CurrentImportFormat = format;

        // Excellon input is taken as inches; every other format, including unlisted ones, as
        // millimetres.
        ImportUnits = format switch
        {
            ImportFormat.KiCad => ImportUnits.Millimeters,
            ImportFormat.Gerber => ImportUnits.Millimeters,
            ImportFormat.Excellon => ImportUnits.Inches,
            _ => ImportUnits.Millimeters
        };

        OutputUnits = ImportUnits; // default, user can change later
    }

    /// <summary>
    /// Sets the world origin from the model bounds and WorldOrigin; with no model it does nothing.
    /// </summary>
    public void RecomputeWorldOrigin()
    {
        if (Model == null)
            return;

        double minX = Model.MinX;
        double minY = Model.MinY;
        double maxX = Model.MaxX;
        double maxY = Model.MaxY;

        switch (WorldOrigin)
        {
            case WorldOriginMode.LowerLeft:
                WorldOriginX = minX;
                WorldOriginY = minY;
                break;

            case WorldOriginMode.UpperLeft:
                WorldOriginX = minX;
                WorldOriginY = maxY;
                break;

            case WorldOriginMode.UpperRight:
                WorldOriginX = maxX;
                WorldOriginY = maxY;
                break;

            case WorldOriginMode.LowerRight:
                WorldOriginX = maxX;
                WorldOriginY = minY;
                break;

            case WorldOriginMode.Center:
                // Center is the midpoint of the bounds: X from 10 to 110 gives 60.
                WorldOriginX = (minX + maxX) * 0.5;
                WorldOriginY = (minY + maxY) * 0.5;
                break;

            case WorldOriginMode.AlignmentPin1:
            case WorldOriginMode.AlignmentPin2:
            case WorldOriginMode.AlignmentPin3:
            case WorldOriginMode.AlignmentPin4:
                {
                    // A pin mode leaves the origin unchanged when no pins are set or the chosen
                    // pin does not exist; AlignmentPin3 needs at least three pins.
                    if (AlignmentPins == null || AlignmentPins.PinsWorld.Count == 0)
                        return; // keep previous origin

                    int index = WorldOrigin switch
                    {
                        WorldOriginMode.AlignmentPin1 => 0,
                        WorldOriginMode.AlignmentPin2 => 1,
                        WorldOriginMode.AlignmentPin3 => 2,
                        WorldOriginMode.AlignmentPin4 => 3,
                        _ => -1
                    };

                    if (index < 0 || index >= AlignmentPins.PinsWorld.Count)
                        return;

                    var pin = AlignmentPins.PinsWorld[index];
                    WorldOriginX = pin.X;
                    WorldOriginY = pin.Y;
                    break;
                }
            default:
                break;
        }
    }

    /// <summary>
    /// Stores the outer edge cut together with the tool that made it.
    /// </summary>
    public void SetOuterEdgeCut(
        EdgeCutToolpath toolpath,
        Tool tool)
    {
        OuterEdgeCut = toolpath;
        ActiveEdgeMillTool = tool;
    }

    /// <summary>
    /// Stores the inner edge cut together with its tool.
    /// </summary>
    public void SetInnerEdgeCut(
        EdgeCutToolpath toolpath,
        Tool tool)
    {
        InnerEdgeCut = toolpath;
        ActiveInnerMillTool = tool;
    }

    public void SetActiveEdgeMillTool(Tool tool)
    {
        ActiveEdgeMillTool = tool;
    }




    // Licensing
    public LicenseState License { get; private set; }
        = LicenseState.None();

    /// <summary>
    /// Kept in step with License by ApplyEffectiveLicenseLimits whenever License changes in this
    /// class.
    /// </summary>
    public LicenseLimits Limits { get; private set; }
        = LicenseLimits.Basic();


    /// <summary>
    /// Loads the stored license and validates it against this machine's fingerprint; only a valid
    /// result with a state is accepted, otherwise the license becomes None, and the limits are
    /// updated on both paths.
    /// </summary>
    public void InitializeLicense()
    {
        var fingerprint = FingerprintProvider.GetFingerprint();

        var stored = LicenseStorageV2.Load();

        if (stored != null)
        {
            var validation =
                LicenseV2.CreateValidator().Validate(
                    stored,
                    fingerprint);

            if (validation.IsValid && validation.State != null)
            {
                License = LicenseState.Valid(validation.State);
                ApplyEffectiveLicenseLimits();
                return;
            }
        }

        License = LicenseState.None();
        ApplyEffectiveLicenseLimits();
    }

    /// <summary>
    /// Validates an activation response against this machine's fingerprint before storing it, so a
    /// rejected response is never saved; rejection throws with the validator's message.
    /// </summary>
    public void ApplyActivationResultV2(ActivationResponseV2 response)
    {
        var fingerprint = FingerprintProvider.GetFingerprint();

        var validation =
            LicenseV2.CreateValidator().Validate(
                response,
                fingerprint);

        if (!validation.IsValid || validation.State is null)
        {
            throw new InvalidOperationException(
                validation.Message);
        }

        LicenseStorageV2.Save(response);

        License = LicenseState.Valid(validation.State);
        ApplyEffectiveLicenseLimits();
    }

    /// <summary>
    /// Compares the saved last-seen UTC time with now for the same fingerprint. A backward move of
    /// 12 hours or more drops the license to None and returns a warning; 1 to 12 hours returns a
    /// milder warning; less returns null.
    /// </summary>
    public string ValidateClockMonotonicity()
    {
        var now = DateTime.UtcNow;
        var fingerprint = FingerprintProvider.GetFingerprint();
        var previous = LicenseRuntimeStorage.Load();

        string warning = null;

        if (previous is not null &&
            previous.Fingerprint == fingerprint)
        {
            // Positive when the clock moved backwards, so last seen 10:00 and now 07:00 give 3
            // hours, the milder case.
            var rollback = previous.LastSeenUtc - now;

            if (rollback >= TimeSpan.FromHours(12))
            {
                License = LicenseState.None();
                ApplyEffectiveLicenseLimits();

                warning =
                    "A significant system clock rollback was detected.\n\n" +
                    "FendaTor has switched to Basic mode.\n\n" +
                    "• Restricted contouring and drilling remain available\n" +
                    "• Bottom-layer contouring and Edge Cut are disabled\n" +
                    "• Please correct your system time and re-activate";
            }
            else if (rollback >= TimeSpan.FromHours(1) &&
                     rollback < TimeSpan.FromHours(12))
            {
                warning =
                    "A system clock change was detected.\n\n" +
                    "Please ensure your system time is correct.\n" +
                    "Repeated rollbacks may affect your license.";
            }
        }

        // The current time is saved on every call, so the next check compares against this run.
        LicenseRuntimeStorage.Save(
            new LicenseRuntimeState
            {
                LastSeenUtc = now,
                Fingerprint = fingerprint
            });

        return warning;
    }

    /// <summary>
    /// Pro takes precedence over Free, and any other state gets Basic limits.
    /// </summary>
    private void ApplyEffectiveLicenseLimits()
    {
        if (License.IsPro)
        {
            Limits = LicenseLimits.Pro();
            return;
        }

        if (License.IsFree)
        {
            Limits = LicenseLimits.Free();
            return;
        }

        Limits = LicenseLimits.Basic();
    }


    public IReadOnlyList<NewsMessage> News { get; private set; }
        = Array.Empty<NewsMessage>();


    /// <summary>
    /// Switches the active surfaces between the zone-merged and plain copper sets; called before
    /// geometry exists it makes them null.
    /// </summary>
    public void SetUseZones(bool useZones)
    {
        UseZones = useZones;

        ActiveCopperSurfaces =
            UseZones
                ? CopperSurfacesWithZones
                : CopperSurfaces;
    }

    public bool UseZones { get; private set; } = true;

    /// <summary>
    /// Per-layer single-tool result, computed first and applied later by ApplyClearingCalculation.
    /// </summary>
    private sealed record SingleToolClearingLayerCalculation(
        IReadOnlyList<ClearingRegion> Regions,
        ClearingToolpath Toolpath,
        ClearingToolpathValidationResult Safety,
        ClearingCoverageResult Coverage,
        List<List<ValueTuple<double, double>>> MissingMasterPaths,
        ClearingResidualBuildResult Residual);
}
