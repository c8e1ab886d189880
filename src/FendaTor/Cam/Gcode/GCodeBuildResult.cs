using System.Collections.Generic;

namespace FendaTor.Cam.Gcode
{
    public class GCodeBuildResult
    {
        // Final text
        public string GCodeText;

        // Optional messages collected while building
        public List<string> Messages = new List<string>();

        // Contours and drill holes written by this program and the earlier files of its export;
        // the licence limits apply to these totals.
        public int ContourCount;
        public int DrillHoleCount;

        /// <summary>
        /// Appends the line plus a bare "\n". Line endings are left to any later formatter. A null
        /// GCodeText counts as empty.
        /// </summary>
        public void AddLine(string line)
        {
            // avoid weird double concatenation noise
            if (GCodeText == null)
                GCodeText = line + "\n";
            else
                GCodeText += line + "\n";
        }
    }
}
