/*
 * Immutable value object describing an alignment pin job: the pin mode, pin positions, pin
 * diameter, the cutting tool and optional spacings. The constructor stores every argument as
 * given, including the pin list reference, without checks.
 */
using System.Collections.Generic;
using State.Gcode;
using FendaTor.Cam.Manufacturing;

namespace FendaTor.Cam.Toolpaths
{
    using System.Drawing;
    using BraleTia.Forms;
    using FendaTor.Cam.Tools;

    public sealed class AlignmentPinsData
    {
        public AlignmentPinsForm.AlignmentPinMode Mode { get; }
        public IReadOnlyList<PointF> PinsWorld { get; }
        public double PinDiameter { get; }
        public Tool Tool { get; }
        /// <summary>
        /// Both spacings are null when the caller omits them, so readers must handle a missing
        /// value in either direction.
        /// </summary>
        public double? HorizontalSpacing { get; }
        public double? VerticalSpacing { get; }

        public AlignmentPinsData(
            AlignmentPinsForm.AlignmentPinMode mode,
            IReadOnlyList<PointF> pinsWorld,
            double pinDiameter,
            Tool tool,
            double? horizontalSpacing = null,
            double? verticalSpacing = null)
        {
            Mode = mode;
            PinsWorld = pinsWorld;
            PinDiameter = pinDiameter;
            Tool = tool;
            HorizontalSpacing = horizontalSpacing;
            VerticalSpacing = verticalSpacing;
        }
    }
}
