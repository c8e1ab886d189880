/*
 * Holds the pads and vias of one solder mask layer, together with an optional tool.
 */
using FendaTor.Cam.Tools;
using FendaTor.Geometry;

namespace FendaTor.Cam.Toolpaths
{
    public sealed class SolderMaskData
    {
        public string Layer { get; set; } = "";
        public List<Pad> Pads { get; } = [];
        public List<Via> Vias { get; } = [];
        public Tool? Tool { get; set; }
    }
}
