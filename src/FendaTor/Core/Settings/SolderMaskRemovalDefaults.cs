/*
 * Initial values for solder mask removal options; pad and via removal start off, and a null
 * DefaultToolId means no default tool.
 */
namespace FendaTor.Core.Settings
{
    public sealed class SolderMaskRemovalDefaults
    {
        public double CutDepth   { get; set; } = 0.03;
        public double FeedRate   { get; set; } = 200;
        public double PlungeRate { get; set; } = 80;
        public double PassOverlapPercent { get; set; } = 10;
        public PathDirection Direction { get; set; } = PathDirection.CW;
        public bool RemovePads  { get; set; }
        public bool RemoveVias  { get; set; }

        // Optional default tool id
        public int? DefaultToolId { get; set; }
    }
}
