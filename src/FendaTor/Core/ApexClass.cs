/*
 * Holds the state of one board job and the steps that fill it. A KiCad or Gerber import builds a
 * normalized board model. ComputeGeometry then derives board regions, copper regions and surfaces,
 * drill regions and machining zones from that model, and ClearCamState drops earlier CAM results.
 * Contour toolpaths are computed later from whichever copper surface set SetUseZones made active,
 * while edge cuts, alignment pins and tools are set from outside. The world origin is derived on
 * request from the model bounds or a chosen alignment pin, and every license change recomputes the
 * usage limits.
 */
using System.Diagnostics;
using System.Runtime;
using System.Text.Json;
using Clipper2Lib;
using FendaTor.Cam.Gcode;
using FendaTor.Cam.Manufacturing;
using FendaTor.Cam.Manufacturing.AlignmentPins;
using FendaTor.Cam.Toolpaths;
using FendaTor.Cam.Tools;
using FendaTor.Core.Settings;
using FendaTor.ErrorHandling;

using FendaTor.Licensing;
using FendaTor.News;
using FendaTor.Parser;
using FendaTor.Regions;
using FendaTor.Utils;
using FendaTor.ViewModel;
using FendaTor.Walker;

namespace FendaTor.Core
{
    /// <summary>
    /// Most properties stay null until a board is loaded, so callers check HasBoard,
    /// HasCopperRegions or HasContours before reading geometry or toolpaths.
    /// </summary>
    public sealed class ApexClass
    {
        /// <summary>
        /// Set only by LoadKicad. LoadGerbers fills its own debug object without storing it here.
        /// </summary>
        private ImportDebugInfo? _lastImportInfo;
        public BoardViewModel? Model { get; private set; }
        public string? LoadedFilePath { get; private set; }
        public ImportUnits ImportUnits { get; private set; }
        /// <summary>
        /// Settable by callers, but SetImportContext overwrites it with the import units.
        /// </summary>
        public ImportUnits OutputUnits { get; set; }
        public ImportFormat CurrentImportFormat { get; private set; }
        public BoardRegion? BoardOutline { get; private set; }
        public List<BoardRegion>? BoardRegions { get; private set; }
        public PathsD? SubstratePolygon { get; private set; }
        public CopperRegionBuilder.CopperRegionSet? CopperRegions { get; private set; }
        public CopperSurfaceSet? CopperSurfaces { get; private set; }
        /// <summary>
        /// Copper surfaces merged with the model's zones, as opposed to CopperSurfaces, which is
        /// merged with an empty zone list.
        /// </summary>
        public CopperSurfaceSet? CopperSurfacesWithZones { get; private set; }
        /// <summary>
        /// Points at either CopperSurfaces or CopperSurfacesWithZones, as chosen by SetUseZones.
        /// Contour calculation reads only this set.
        /// </summary>
        public CopperSurfaceSet? ActiveCopperSurfaces { get; private set; }
        public IReadOnlyList<DrillRegion>? DrillRegions { get; private set; }
        public MachiningZones? TopZones { get; private set; }
        public MachiningZones? BottomZones { get; private set; }
        public Toolpath? TopContourToolpath { get; private set; }
        public Toolpath? BottomContourToolpath { get; private set; }
        /// <summary>
        /// Alias of OuterEdgeCut, so HasEdgeCut and HasCamData ignore InnerEdgeCut.
        /// </summary>
        public EdgeCutToolpath? EdgeCut => OuterEdgeCut;
        public EdgeCutToolpath? OuterEdgeCut { get; private set; }
        public EdgeCutToolpath? InnerEdgeCut { get; private set; }
        public bool HasEdgeCut => EdgeCut != null;
        public AlignmentPinsData? AlignmentPins { get; private set; }
        public Tool? ActiveContourTool { get; private set; }
        public Tool? ActiveDrillTool { get; private set; }
        public Tool? ActiveEdgeMillTool { get; private set; }
        public Tool? ActiveInnerMillTool { get; private set; }
        public bool HasBoard => Model != null;
        public bool HasContours => TopContourToolpath != null ||
                                   BottomContourToolpath != null;
        /// <summary>
        /// True when either side has at least one copper region; null and empty lists both count as
        /// none.
        /// </summary>
        public bool HasCopperRegions => CopperRegions != null && ((CopperRegions.Top != null && CopperRegions.Top.Count > 0) || (CopperRegions.Bottom != null && CopperRegions.Bottom.Count > 0));
        /// <summary>
        /// Drill operations count only when the list is non-empty. Alignment pin operations and
        /// solder mask toolpaths are not considered.
        /// </summary>
        public bool HasCamData => TopContourToolpath != null || BottomContourToolpath != null || EdgeCut != null || (DrillOperations != null && DrillOperations.Count > 0);

        public CuttingDefaults CuttingDefaults { get; set; } = new();
        public ProgramSettings ProgramSettings { get; set; } = new();
        public IReadOnlyList<Cam.Gcode.PostProcessors.PostProcessorProfile> PostProcessorProfiles { get; set; } = Array.Empty<Cam.Gcode.PostProcessors.PostProcessorProfile>();
        public Cam.Gcode.PostProcessors.PostProcessorProfile ActivePostProcessorProfile { get; set; } = Cam.Gcode.PostProcessors.BuiltInPostProcessorProfiles.CreateGenericIso();
        /// <summary>
        /// Starts true, and ComputeGeometry sets it back to true on every load.
        /// </summary>
        public bool UseZones { get; private set; } = true;
        public List<ManufacturingOperation> DrillOperations { get; set; } = new();
        public List<ManufacturingOperation> AlignmentPinOperations { get; set; } = new();
        public List<SolderMaskToolpath> SolderMaskToolpaths { get; set; } = new();
        /// <summary>
        /// Corner and center modes are taken from the model bounds. The pin modes index 0 to 3 into
        /// AlignmentPins.PinsWorld.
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
        public double WorldOriginX { get; private set; }
        public double WorldOriginY { get; private set; }
        public double BoardWidth { get; private set; }
        public double BoardHeight { get; private set; }
        public ImportDebugInfo? LastImportInfo => _lastImportInfo;
        /// <summary>
        /// Changing this does not move WorldOriginX or WorldOriginY until RecomputeWorldOrigin is
        /// called.
        /// </summary>
        public WorldOriginMode WorldOrigin { get; set; } = WorldOriginMode.LowerLeft;
        public LicenseState License { get; private set; } = LicenseState.None();
        /// <summary>
        /// Starts at trial limits and is recomputed from License whenever the license changes.
        /// </summary>
        public LicenseLimits Limits { get; private set; } = LicenseLimits.Trial();
        public IReadOnlyList<NewsMessage> News { get; private set; } = Array.Empty<NewsMessage>();

        /// <summary>
        /// Sets the import context before parsing, normalizes the built model into world
        /// coordinates, cleans zones, derives geometry and finally drops CAM results that belonged
        /// to the previous board.
        /// </summary>
        public void LoadKicad(string filepath)
        {
            var debug = new ImportDebugInfo();
            LoadedFilePath = filepath;
            SetImportContext(ImportFormat.KiCad);
            // If parsing throws, LoadedFilePath and the import context have already been replaced.
            var kicadBoard = KicadParser.ParseFile(filepath);
            var loadedModel = KiCadBuilder.Build(kicadBoard, 1.6f, debug);
            _lastImportInfo = debug;
            // Normalization happens before ComputeGeometry, so all regions and zones are built in
            // normalized coordinates.
            Model = WorldCoordinateNormalizer.Normalize(loadedModel, ImportFormat.KiCad);
            ZoneCleanup.Process(Model);
            ComputeGeometry();
            ClearCamState();
        }

        /// <summary>
        /// Does not call SetImportContext, so CurrentImportFormat and the units keep whatever was
        /// last set. The recorded path is the request's FrontBraleTia entry.
        /// </summary>
        public void LoadGerbers(GerberImportRequest request)
        {
            var debug = new ImportDebugInfo();
            LoadedFilePath = request.FrontBraleTia;
            var imported = GerberImportParser.Parse(request, debug);
            // Plated drills are matched into the imported data before the view model is built, so
            // the model already contains them.
            DrillMatcher.ApplyPthDrills(imported, debug);
            Model = GerberBoardViewModel.Build(imported, 1.6f);
            GerberEdgeCleanup.Normalize(Model, debug);
            ZoneCleanup.Process(Model);
            ComputeGeometry();
            ClearCamState();
        }

        /// <summary>
        /// Returns without change when no model is loaded. The first board region becomes the
        /// outline, and all regions together form the substrate with its holes. Board size comes
        /// from the model bounds: MinX 10 and MaxX 110 give a BoardWidth of 100.
        /// </summary>
        private void ComputeGeometry()
        {
            if (Model == null) return;
            BoardRegions = BoardRegionBuilder.BuildAll(Model);
            if (BoardRegions == null || BoardRegions.Count == 0)
                throw new BoardOutlineException("No valid board regions found");
            BoardOutline = BoardRegions[0];
            SubstratePolygon = BoardRegionBuilder.BuildSubstrateWithHoles(BoardRegions);
            if (BoardRegions == null || BoardRegions.Count == 0)
                throw new BoardOutlineException("No valid board regions found");
            BoardWidth = Model.MaxX - Model.MinX;
            BoardHeight = Model.MaxY - Model.MinY;
            var copperRaw = CopperRegionBuilder.Build(Model.Segments, Model.ArcSegments, Model.Pads, Model.Vias);
            CopperRegions = copperRaw;
            DrillRegions = DrillRegionBuilder.BuildByExactDiameter(Model);
            // BuildSurfaces fills each region's Surfaces, which the machining zone step below
            // reads through SelectMany.
            foreach (var r in copperRaw.Top) CopperBooleanBuilder.BuildSurfaces(r);
            foreach (var r in copperRaw.Bottom) CopperBooleanBuilder.BuildSurfaces(r);
            CopperSurfaces = RegionsZonesMerger.Merge(copperRaw, Enumerable.Empty<Zone>());
            CopperSurfacesWithZones = RegionsZonesMerger.Merge(copperRaw, Model.Zones);
            // Must follow both merges, because it copies one of the two sets into
            // ActiveCopperSurfaces.
            SetUseZones(true);
            // Machining zones need a polygon outline of at least three points. Otherwise both
            // sides' zones are cleared.
            if (BoardOutline?.Outline != null && BoardOutline.Outline.Count >= 3)
            {
                var topSurfaces = copperRaw.Top.SelectMany(r => r.Surfaces).ToList();
                TopZones = MachiningZones.Build(topSurfaces, BoardOutline.Outline);
                var botSurfaces = copperRaw.Bottom.SelectMany(r => r.Surfaces).ToList();
                BottomZones = MachiningZones.Build(botSurfaces, BoardOutline.Outline);
            }
            else { TopZones = null; BottomZones = null; }
        }

        /// <summary>
        /// Leaves everything unchanged when there are no copper regions or no active surfaces,
        /// although ActiveContourTool is already set in the second case. The selected layers are
        /// cleared first, and a layer that is not selected keeps its earlier toolpath. Each surface
        /// outline and each of its holes becomes a separate path for the builder, and a layer with
        /// no paths stays null.
        /// </summary>
        public void CalculateContourToolpaths(Tool tool, int extraPasses, int passOverlap, BraleTia.Forms.CalcContoursForm.LayerSelection layer, Core.Settings.CutSide cutSide, double extraOffset)
        {
            if (CopperRegions == null) return;
            ActiveContourTool = tool;
            // The base pass plus the extra passes, with negative values ignored: extraPasses -2
            // gives 1 pass, and 2 gives 3.
            int passes = 1 + Math.Max(0, extraPasses);
            // Converts a percentage to a fraction capped at 0.95: 20 gives 0.2, and 120 gives
            // 0.95.
            double overlap = Math.Clamp(passOverlap / 100.0, 0.0, 0.95);
            var surfaces = ActiveCopperSurfaces;
            if (surfaces == null) return;
            if (layer == BraleTia.Forms.CalcContoursForm.LayerSelection.Top || layer == BraleTia.Forms.CalcContoursForm.LayerSelection.Both) TopContourToolpath = null;
            if (layer == BraleTia.Forms.CalcContoursForm.LayerSelection.Bottom || layer == BraleTia.Forms.CalcContoursForm.LayerSelection.Both) BottomContourToolpath = null;
            if (layer == BraleTia.Forms.CalcContoursForm.LayerSelection.Top || layer == BraleTia.Forms.CalcContoursForm.LayerSelection.Both)
            {
                var topPaths = new List<List<(double, double)>>();
                foreach (var s in surfaces.Top) { topPaths.Add(s.Outline.ToList()); foreach (var h in s.Holes) topPaths.Add(h.ToList()); }
                TopContourToolpath = topPaths.Count > 0 ? ContourToolpathBuilder.Build(topPaths, tool, cutSide, extraOffset, passes, overlap) : null;
            }
            if (layer == BraleTia.Forms.CalcContoursForm.LayerSelection.Bottom || layer == BraleTia.Forms.CalcContoursForm.LayerSelection.Both)
            {
                var botPaths = new List<List<(double, double)>>();
                foreach (var s in surfaces.Bottom) { botPaths.Add(s.Outline.ToList()); foreach (var h in s.Holes) botPaths.Add(h.ToList()); }
                BottomContourToolpath = botPaths.Count > 0 ? ContourToolpathBuilder.Build(botPaths, tool, cutSide, extraOffset, passes, overlap) : null;
            }
        }

        /// <summary>
        /// Replaces the whole pin set. The world origin is not updated here, so pin-based origins
        /// need RecomputeWorldOrigin afterwards.
        /// </summary>
        public void SetAlignmentPins(BraleTia.Forms.AlignmentPinsForm.AlignmentPinMode mode, IReadOnlyList<System.Drawing.PointF> pinsWorld, double pinDiameter, Tool tool, double? horizontalSpacing, double? verticalSpacing)
        {
            AlignmentPins = new AlignmentPinsData(mode, pinsWorld, pinDiameter, tool, horizontalSpacing, verticalSpacing);
        }

        public void ClearAlignmentPins() => AlignmentPins = null;

        /// <summary>
        /// Drops contour and edge-cut results and their tools, drill operations and solder mask
        /// toolpaths. The drill tool and alignment pins are kept.
        /// </summary>
        private void ClearCamState()
        {
            TopContourToolpath = null; BottomContourToolpath = null;
            ActiveContourTool = null;
            OuterEdgeCut = null; InnerEdgeCut = null;
            ActiveEdgeMillTool = null; ActiveInnerMillTool = null;
            DrillOperations = new(); SolderMaskToolpaths = new();
        }

        /// <summary>
        /// Clears the model only when clearModel is true. Copper surfaces, the substrate, edge
        /// cuts, drill operations and alignment pins are not touched by this method.
        /// </summary>
        public void ResetApex(bool clearModel = true)
        {
            if (clearModel) Model = null;
            BoardOutline = null; CopperRegions = null; DrillRegions = null;
            TopZones = null; BottomZones = null;
            TopContourToolpath = null; BottomContourToolpath = null; ActiveContourTool = null;
        }

        /// <summary>
        /// Creates the application data folder if needed, overwrites any existing file of that
        /// name, then opens it in Notepad through the shell.
        /// </summary>
        public void WriteResultToAppData(string fileName, Cam.Gcode.GCodeBuildResult result)
        {
            var folder = AppCore.AppDataFolder;
            if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
            string filePath = Path.Combine(folder, fileName);
            File.WriteAllText(filePath, result.GCodeText);
            Process.Start(new ProcessStartInfo { FileName = "notepad.exe", Arguments = $"\"{filePath}\"", UseShellExecute = true });
        }

        /// <summary>
        /// CreateDirectory does nothing when the folder already exists, so no check is needed.
        /// </summary>
        public void WriteResultToFolder(string folder, string fileName, Cam.Gcode.GCodeBuildResult result)
        {
            Directory.CreateDirectory(folder);
            string filePath = Path.Combine(folder, fileName);
            File.WriteAllText(filePath, result.GCodeText);
            Process.Start(new ProcessStartInfo { FileName = "notepad.exe", Arguments = $"\"{filePath}\"", UseShellExecute = true });
        }

        /// <summary>
        /// Writes a header with the current time and the contour count, then each contour's points
        /// with a four-digit index and four decimals, for example "0007: X=12.5000, Y=3.2500".
        /// </summary>
        public void DumpToolpathToText(Toolpath toolpath, string fileName)
        {
            if (toolpath == null) return;
            var sb = new System.Text.StringBuilder();
            sb.AppendLine($"Toolpath dump - {DateTime.Now}"); sb.AppendLine($"Contours: {toolpath.Contours.Count}"); sb.AppendLine();
            int ci = 0;
            foreach (var contour in toolpath.Contours) { sb.AppendLine($"--- Contour {ci} ---"); sb.AppendLine($"Points: {contour.Path.Count}"); int pi = 0; foreach (var pt in contour.Path) { sb.AppendLine($"{pi:0000}: X={pt.X:F4}, Y={pt.Y:F4}"); pi++; } sb.AppendLine(); ci++; }
            var folder = AppCore.AppDataFolder; Directory.CreateDirectory(folder);
            string filePath = Path.Combine(folder, fileName); File.WriteAllText(filePath, sb.ToString());
            Process.Start(new ProcessStartInfo { FileName = "notepad.exe", Arguments = $"\"{filePath}\"", UseShellExecute = true });
        }

        /// <summary>
        /// Creates the fallback drill only once. Later calls return the same instance, and
        /// ClearCamState leaves it in place.
        /// </summary>
        public Tool GetOrCreateDefaultDrillTool()
        {
            if (ActiveDrillTool != null) return ActiveDrillTool;
            ActiveDrillTool = new Tool { ToolId = 9999, ToolName = "FallBack Drill", Type = ToolType.Drill, MillDiameter = 1.0, TipSize = 0.0, Angle = 0.0, CncRpm = 12000 };
            return ActiveDrillTool;
        }

        /// <summary>
        /// KiCad, Gerber and unknown formats use millimetres, and Excellon uses inches. OutputUnits
        /// is reset to match, discarding any earlier choice.
        /// </summary>
        public void SetImportContext(ImportFormat format)
        {
            CurrentImportFormat = format;
            ImportUnits = format switch { ImportFormat.KiCad => ImportUnits.Millimeters, ImportFormat.Gerber => ImportUnits.Millimeters, ImportFormat.Excellon => ImportUnits.Inches, _ => ImportUnits.Millimeters };
            OutputUnits = ImportUnits;
        }

        /// <summary>
        /// Returns without change when no model is loaded. With X bounds 0 to 100 and Y bounds 0 to
        /// 80, Center gives (50, 40) and UpperRight gives (100, 80).
        /// </summary>
        public void RecomputeWorldOrigin()
        {
            if (Model == null) return;
            double minX = Model.MinX, minY = Model.MinY, maxX = Model.MaxX, maxY = Model.MaxY;
            switch (WorldOrigin)
            {
                case WorldOriginMode.LowerLeft: WorldOriginX = minX; WorldOriginY = minY; break;
                case WorldOriginMode.UpperLeft: WorldOriginX = minX; WorldOriginY = maxY; break;
                case WorldOriginMode.UpperRight: WorldOriginX = maxX; WorldOriginY = maxY; break;
                case WorldOriginMode.LowerRight: WorldOriginX = maxX; WorldOriginY = minY; break;
                case WorldOriginMode.Center: WorldOriginX = (minX + maxX) / 2; WorldOriginY = (minY + maxY) / 2; break;
                case WorldOriginMode.AlignmentPin1:
                case WorldOriginMode.AlignmentPin2:
                case WorldOriginMode.AlignmentPin3:
                case WorldOriginMode.AlignmentPin4:
                    // Without pins, or when the chosen pin is beyond the list (Pin3 with only two
                    // pins), the previous origin is kept.
                    if (AlignmentPins == null || AlignmentPins.PinsWorld.Count == 0) return;
                    int pinIndex = WorldOrigin switch { WorldOriginMode.AlignmentPin1 => 0, WorldOriginMode.AlignmentPin2 => 1, WorldOriginMode.AlignmentPin3 => 2, WorldOriginMode.AlignmentPin4 => 3, _ => -1 };
                    if (pinIndex < 0 || pinIndex >= AlignmentPins.PinsWorld.Count) return;
                    WorldOriginX = AlignmentPins.PinsWorld[pinIndex].X; WorldOriginY = AlignmentPins.PinsWorld[pinIndex].Y; break;
            }
        }

        /// <summary>
        /// Stores the toolpath with its tool. EdgeCut and HasEdgeCut follow this value.
        /// </summary>
        public void SetOuterEdgeCut(EdgeCutToolpath toolpath, Tool tool)
        {
            OuterEdgeCut = toolpath;
            ActiveEdgeMillTool = tool;
        }

        public void SetInnerEdgeCut(EdgeCutToolpath toolpath, Tool tool)
        {
            InnerEdgeCut = toolpath;
            ActiveInnerMillTool = tool;
        }

        public void SetActiveEdgeMillTool(Tool tool) => ActiveEdgeMillTool = tool;

        /// <summary>
        /// With no stored license the state falls back to None. Otherwise the stored JSON and
        /// signature are verified. Limits are recomputed in both cases.
        /// </summary>
        public void InitializeLicense()
        {
            var stored = LicenseStorage.Load();
            if (stored == null) { License = LicenseState.None(); ApplyEffectiveLicenseLimits(); return; }
            var (licenseJson, signatureBytes) = stored.Value;
            License = LicenseVerifier.Verify(licenseJson, signatureBytes);
            ApplyEffectiveLicenseLimits();
        }

        /// <summary>
        /// The license object is kept as raw JSON text and saved before verification, so it is
        /// stored even when verification fails. A missing "license" or "signature" property throws
        /// before anything is saved.
        /// </summary>
        public void ApplyActivationResult(string rawApiJson)
        {
            using var doc = JsonDocument.Parse(rawApiJson);
            string licenseJson = doc.RootElement.GetProperty("license").GetRawText();
            string signature = doc.RootElement.GetProperty("signature").GetString()!;
            LicenseStorage.Save(licenseJson, signature);
            License = LicenseVerifier.Verify(licenseJson, signature);
            ApplyEffectiveLicenseLimits();
        }

        /// <summary>
        /// Only runs the comparison when the stored state has the same fingerprint. diff is
        /// positive when the clock has moved back: with a stored time of 10:00 and a current time
        /// of 07:00, diff is 3 hours and gives the mild warning. A rollback of 12 hours or more
        /// drops the license to None. The current time is always saved, so the next call compares
        /// against this run.
        /// </summary>
        public string? ValidateClockMonotonicity()
        {
            DateTime nowUtc = DateTime.UtcNow;
            string fingerprint = FingerprintProvider.GetFingerprint();
            var stored = LicenseRuntimeStorage.Load();
            string? warningMessage = null;
            if (stored != null && stored.Fingerprint == fingerprint)
            {
                TimeSpan diff = stored.LastSeenUtc - nowUtc;
                if (diff >= TimeSpan.FromHours(12))
                {
                    License = LicenseState.None();
                    ApplyEffectiveLicenseLimits();
                    warningMessage = "A significant system clock rollback was detected.\n\nFendaTor has switched to Basic mode.\n\n• Restricted contouring and drilling remain available\n• Bottom-layer contouring and Edge Cut are disabled\n• Please correct your system time and re-activate";
                }
                else if (diff >= TimeSpan.FromHours(1) && diff < TimeSpan.FromHours(12))
                {
                    warningMessage = "A system clock change was detected.\n\nPlease ensure your system time is correct.\nRepeated rollbacks may affect your license.";
                }
            }
            LicenseRuntimeStorage.Save(new LicenseRuntimeState { LastSeenUtc = nowUtc, Fingerprint = fingerprint });
            return warningMessage;
        }

        /// <summary>
        /// Full limits apply only when the license reports HasFullLimits. Any other state gets
        /// trial limits.
        /// </summary>
        private void ApplyEffectiveLicenseLimits() => Limits = License.HasFullLimits ? LicenseLimits.Full() : LicenseLimits.Trial();

        /// <summary>
        /// Plain container for job ranges and an operation count. Nothing in this class fills it.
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
        /// If called before geometry is computed, both sets are null, so the active set is null and
        /// contour calculation returns early.
        /// </summary>
        public void SetUseZones(bool useZones) { UseZones = useZones; ActiveCopperSurfaces = UseZones ? CopperSurfacesWithZones : CopperSurfaces; }
    }
}
