/*
 * Mutable description of a cutting tool: its geometry, speeds and a formatted display label.
 */
using System;

namespace FendaTor.Cam.Tools
{
    public class Tool
    {
        public int ToolId { get; set; }
        public string ToolName { get; set; }
        public double MillDiameter { get; set; }
        public ToolType Type { get; set; }
        public double Angle { get; set; }
        public double TipSize { get; set; }
        public int CncRpm { get; set; }
        public double PlungeSpeed { get; set; }
        public int Flutes { get; set; }
        public double CutDepth { get; set; } // Fallback for Additional tools
        /// <summary>
        /// Id 3, name "V", diameter 0.8 and tip 0.1 give "3 / V (0.8 mm / Tip 0.1 mm)"; a tip of 0
        /// leaves out the tip part.
        /// </summary>
        public string DisplayName =>
          $"{ToolId} / {ToolName} ({MillDiameter:0.###} mm" +
          $"{(TipSize > 0 ? $" / Tip {TipSize:0.###} mm" : "")})";
    }
}
