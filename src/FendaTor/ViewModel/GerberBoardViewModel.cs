/*
 * Turns a Gerber import result into a BoardViewModel, passing its lists through unchanged, with an
 * empty via list and a thickness that defaults to 1.6.
 */
using FendaTor.Geometry;
using FendaTor.Parser;

namespace FendaTor.ViewModel;

public static class GerberBoardViewModel
{
    public static BoardViewModel Build(GerberImportResult result, float boardThickness = 1.6f)
    {
        // A minimum still at float.MaxValue, or a maximum still at float.MinValue, means no
        // coordinate was recorded, so that bound becomes 0 instead of an extreme value.
        var minX = result.MinX == float.MaxValue ? 0f : result.MinX;
        var minY = result.MinY == float.MaxValue ? 0f : result.MinY;
        var maxX = result.MaxX == float.MinValue ? 0f : result.MaxX;
        var maxY = result.MaxY == float.MinValue ? 0f : result.MaxY;

        // Pending plated drill hits fill the imported PTH hole slot.
        return new BoardViewModel(
            minX: minX,
            minY: minY,
            maxX: maxX,
            maxY: maxY,
            boardThickness: boardThickness,

            pads: result.Pads,
            mechanicalDrillHoles: result.MechanicalDrillHoles,
            importedPthDrillHoles: result.PendingPthDrillHits,
            vias: Array.Empty<Via>(),

            edgeLines: result.EdgeLines,
            edgeArcs: result.EdgeArcs,
            edgeCurves: result.EdgeCurves,
            edgeCircles: result.EdgeCircles,

            segments: result.Segments,
            arcSegments: result.ArcSegments,
            zones: result.Zones,
            silkscreen: result.Silkscreen
        );
    }
}
