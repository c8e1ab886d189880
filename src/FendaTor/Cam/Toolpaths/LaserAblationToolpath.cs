/*
 * Holds the settings of a laser solder-mask ablation job and the pockets it works on. The toolpath
 * reports itself both as a solder-mask preview and as a manufacturing toolpath. It defaults to an
 * empty layer name, concentric pattern, clockwise direction and one pass.
 */
using System.Collections.Generic;
using FendaTor.Cam.Manufacturing;
using FendaTor.Core.Settings;

namespace FendaTor.Cam.Toolpaths
{
    public sealed class LaserAblationToolpath : ISolderMaskPreviewToolpath, IManufacturingToolpath
    {
        public string Layer { get; set; } = "";
        public LaserAblationPattern Pattern { get; set; } =
            LaserAblationPattern.Concentric;
        public LaserPathDirection Direction { get; set; } =
            LaserPathDirection.Clockwise;
        public int Passes { get; set; } = 1;
        public double BeamDiameter { get; set; }
        public double PassOverlapPercent { get; set; }
        public double LineSpacing { get; set; }
        public double PowerValue { get; set; }
        public double FeedRate { get; set; }
        public bool UseLaserHeadOffset { get; set; }
        public double LaserHeadOffsetX { get; set; }
        public double LaserHeadOffsetY { get; set; }

        public JobType JobType => JobType.SolderMaskLaserAblation;

        public List<SolderMaskPocket> Pockets { get; } = new List<SolderMaskPocket>();
    }

    /// <summary>
    /// Returns a fresh default toolpath unless one is assigned, and counts pads and vias that were
    /// skipped.
    /// </summary>
    public sealed class LaserAblationBuildResult
    {
        public LaserAblationToolpath Toolpath { get; set; } = new LaserAblationToolpath();
        public int SkippedPads { get; set; }
        public int SkippedVias { get; set; }
    }
}
