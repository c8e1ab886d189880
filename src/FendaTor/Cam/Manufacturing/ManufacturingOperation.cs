/*
 * Describes one manufacturing step that can be chosen: its job type, board layer, toolpath and
 * tool, plus optional drill regions and alignment-pin data.
 */
using FendaTor.Cam.Toolpaths;
using FendaTor.Cam.Tools;
using System.Collections.Generic;
using FendaTor.Regions;

namespace FendaTor.Cam.Manufacturing
{
    public class ManufacturingOperation
    {
        public JobType JobType { get; set; }
        public BoardLayer Layer { get; set; }

        public IReadOnlyList<DrillRegion> DrillRegions;

        public IManufacturingToolpath Toolpath { get; set; }
        public Tool Tool { get; set; }
        public AlignmentPinsData AlignmentPins { get; set; }
    }
}
