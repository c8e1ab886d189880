/*
 * Fills one GerberImportResult by passing each layer file named in the request to its walker. The
 * order is fixed: front and back copper, front and back silkscreen, the edge cut, then plated and
 * non-plated Excellon drill files. A layer runs only when its Has property reports a non-blank
 * path. All walkers write into the same result, so later layers add to what earlier ones produced.
 */
using FendaTor.Cam.Manufacturing;
using FendaTor.ErrorHandling;
using FendaTor.Geometry;
using FendaTor.Geometry.Silkscreen;
using FendaTor.Regions;
using FendaTor.ViewModel;
using FendaTor.Walker;

namespace FendaTor.Parser
{
    public static class GerberImportParser
    {
        public static GerberImportResult Parse(GerberImportRequest request, ImportDebugInfo info)
        {
            // A single result is shared by every walker call below.
            var result = new GerberImportResult();

            // Parse copper layers
            if (request.HasFrontCopper)
                GerberCopperWalker.ParseInto(result, request.FrontBraleTia, BoardLayer.Top, info);

            if (request.HasBackCopper)
                GerberCopperWalker.ParseInto(result, request.BackBraleTia, BoardLayer.Bottom, info);

            // Parse silkscreen
            if (request.HasFrontSilkscreen)
                GerberSilkscreenWalker.ParseInto(result, request.FrontSilkscreenPath, SilkscreenSide.Front, info);

            if (request.HasBackSilkscreen)
                GerberSilkscreenWalker.ParseInto(result, request.BackSilkscreenPath, SilkscreenSide.Back, info);

            // Solder mask
            if (request.HasFrontSolderMask) { _ = request.FrontSolderMaskPath; }
            if (request.HasBackSolderMask) { _ = request.BackSolderMaskPath; }

            // Edge cut
            if (request.HasEdgeCut)
                GerberEdgeCutWalker.ParseInto(result, request.EdgeCutPath, info);

            // Excellon - PTH
            if (request.HasExcellonPthDrill)
            {
                // The plated flag is all that separates the PTH pass from the NPTH pass through
                // ExcellonWalker.
                bool plated = true;
                ExcellonWalker.ParseInto(result, request.ExcellonPthDrillPath, plated, info);
            }

            // Excellon - NPTH
            if (request.HasExcellonNpthDrill)
            {
                bool plated = false;
                ExcellonWalker.ParseInto(result, request.ExcellonNpthDrillPath, plated, info);
            }

            return result;
        }
    }
}
