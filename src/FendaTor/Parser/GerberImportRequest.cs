/*
 * Names the input file for each board layer, and every path defaults to empty. Each Has property
 * is true only when its path holds a non-whitespace character, and GerberImportParser checks these
 * before parsing a layer.
 */
namespace FendaTor.Parser
{
    public class GerberImportRequest
    {
        /// <summary>
        /// Paths for the front and back copper layers, tested by HasFrontCopper and HasBackCopper.
        /// </summary>
        public string FrontBraleTia { get; set; } = "";
        public string BackBraleTia { get; set; } = "";

        public string ExcellonPthDrillPath { get; set; } = "";
        public string ExcellonNpthDrillPath { get; set; } = "";

        public string EdgeCutPath { get; set; } = "";

        public string FrontSilkscreenPath { get; set; } = "";
        public string BackSilkscreenPath { get; set; } = "";

        public string FrontSolderMaskPath { get; set; } = "";
        public string BackSolderMaskPath { get; set; } = "";

        /// <summary>
        /// A path of only spaces counts as absent, the same as an empty one.
        /// </summary>
        public bool HasFrontCopper => !string.IsNullOrWhiteSpace(FrontBraleTia);
        public bool HasBackCopper => !string.IsNullOrWhiteSpace(BackBraleTia);
        public bool HasExcellonPthDrill => !string.IsNullOrWhiteSpace(ExcellonPthDrillPath);
        public bool HasExcellonNpthDrill => !string.IsNullOrWhiteSpace(ExcellonNpthDrillPath);
        public bool HasEdgeCut => !string.IsNullOrWhiteSpace(EdgeCutPath);
        public bool HasFrontSilkscreen => !string.IsNullOrWhiteSpace(FrontSilkscreenPath);
        public bool HasBackSilkscreen => !string.IsNullOrWhiteSpace(BackSilkscreenPath);
        public bool HasFrontSolderMask => !string.IsNullOrWhiteSpace(FrontSolderMaskPath);
        public bool HasBackSolderMask => !string.IsNullOrWhiteSpace(BackSolderMaskPath);
    }
}
