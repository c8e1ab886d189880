/*
 * Records which import source was chosen and the file paths for it, keeping the two kinds of
 * source exclusive. SetKiCadSource clears all Gerber and drill paths before it stores the board
 * path. SetGerberSources clears the board path before it copies the nine paths from a
 * GerberImportRequest. CreateGerberRequest copies the same nine paths back, so the stored request
 * can be rebuilt for a later import.
 */
using FendaTor.Parser;
using FendaTor.Utils;

namespace FendaTor.Core.Session;

/// <summary>
/// Holds the PCB source paths chosen in the import dialogs (KiCad/EAGLE import, Gerber import).
/// </summary>
public sealed class ImportSessionState
{
    /// <summary>Selected import source type.</summary>
    public ProjectImportType ImportType { get; set; }

    // KiCad / EAGLE
    public string KiCadBoardPath { get; set; } = string.Empty;

    // Gerber / drill
    public string FrontBraleTia { get; set; } = string.Empty;
    public string BackBraleTia { get; set; } = string.Empty;
    public string ExcellonPthDrillPath { get; set; } = string.Empty;
    public string ExcellonNpthDrillPath { get; set; } = string.Empty;
    public string EdgeCutPath { get; set; } = string.Empty;

    public string FrontSilkscreenPath { get; set; } = string.Empty;
    public string BackSilkscreenPath { get; set; } = string.Empty;
    public string FrontSolderMaskPath { get; set; } = string.Empty;
    public string BackSolderMaskPath { get; set; } = string.Empty;

    public void SetKiCadSource(string? filePath)
    {
        ClearGerberPaths();
        ImportType = ProjectImportType.KiCad;
        // Leading and trailing whitespace is trimmed, and a null path is stored as an empty
        // string.
        KiCadBoardPath = filePath?.Trim() ?? string.Empty;
    }

    public void SetGerberSources(GerberImportRequest request)
    {
        ArgumentNullException.ThrowIfNull(request);

        ImportType = ProjectImportType.Gerber;
        KiCadBoardPath = string.Empty;

        // Paths are copied as given, without the trimming that SetKiCadSource applies.
        FrontBraleTia = request.FrontBraleTia;
        BackBraleTia = request.BackBraleTia;
        ExcellonPthDrillPath = request.ExcellonPthDrillPath;
        ExcellonNpthDrillPath = request.ExcellonNpthDrillPath;
        EdgeCutPath = request.EdgeCutPath;
        FrontSilkscreenPath = request.FrontSilkscreenPath;
        BackSilkscreenPath = request.BackSilkscreenPath;
        FrontSolderMaskPath = request.FrontSolderMaskPath;
        BackSolderMaskPath = request.BackSolderMaskPath;
    }

    /// <summary>
    /// Builds a new request on each call, so changing the request does not change this state.
    /// </summary>
    public GerberImportRequest CreateGerberRequest()
    {
        return new GerberImportRequest
        {
            FrontBraleTia = FrontBraleTia,
            BackBraleTia = BackBraleTia,
            ExcellonPthDrillPath = ExcellonPthDrillPath,
            ExcellonNpthDrillPath = ExcellonNpthDrillPath,
            EdgeCutPath = EdgeCutPath,
            FrontSilkscreenPath = FrontSilkscreenPath,
            BackSilkscreenPath = BackSilkscreenPath,
            FrontSolderMaskPath = FrontSolderMaskPath,
            BackSolderMaskPath = BackSolderMaskPath,
        };
    }

    private void ClearGerberPaths()
    {
        FrontBraleTia = string.Empty;
        BackBraleTia = string.Empty;
        ExcellonPthDrillPath = string.Empty;
        ExcellonNpthDrillPath = string.Empty;
        EdgeCutPath = string.Empty;
        FrontSilkscreenPath = string.Empty;
        BackSilkscreenPath = string.Empty;
        FrontSolderMaskPath = string.Empty;
        BackSolderMaskPath = string.Empty;
    }
}
