/*
 * SolderMaskData gathers a tool, a layer name, and the pads and vias for solder mask removal.
 * SolderMaskToolpath holds the resulting pockets, each a list of contours, and reports
 * JobType.SolderMaskRemoval.
 */
using System.Collections.Generic;
using FendaTor.Cam.Tools;
using FendaTor.Cam.Manufacturing;
using FendaTor.Geometry;

namespace FendaTor.Cam.Toolpaths
{
    public sealed class SolderMaskData
    {
        public Tool Tool { get; set; }
        public string Layer { get; set; } = "";
        /// <summary>
        /// Getter-only lists can be filled but not replaced.
        /// </summary>
        public List<Pad> Pads { get; } = new();
        public List<Via> Vias { get; } = new();
    }

    public sealed class SolderMaskToolpath : IManufacturingToolpath
    {
        public Tool Tool { get; set; }
        public string Layer { get; set; } = "";
        public List<SolderMaskPocket> Pockets { get; } = new();

        public JobType JobType => JobType.SolderMaskRemoval;
    }

    public sealed class SolderMaskPocket
    {
        public List<List<(double X, double Y)>> Contours { get; } = new();
    }

}
