/*
 * Holds drilling options, with initial values for a new instance.
 */
namespace FendaTor.Core.Settings
{
    public sealed class DrillingDefaults
    {
        /// <summary>
        /// UseSingleTool, EnableDrillPeck, EnableRetract and LiftAtCenter start false, and
        /// SelectionMode starts at the enum's zero value.
        /// </summary>
        public bool UseSingleTool { get; set; }
        public DrillToolSelectionMode SelectionMode { get; set; }
        public int SingleToolId { get; set; } = 999; // default tool id if UseSingleTool is true
        public bool EnableDrillPeck { get; set; }
        public bool EnableRetract { get; set; }
        public bool AllowCircularBoring { get; set; } = true;
        public double CircularBoringThreshold { get; set; } = 2;
        public double DrillDepth { get; set; } = 1.6;
        public double ExtraDepth { get; set; }  = 0.2;
        public double PeckDepth { get; set; } = 0.5;
        public double BoringSpeed { get; set; } = 50;       // %
        public bool LiftAtCenter { get; set; }
        public bool DrillAtCenter { get; set; } = true;
        public double LateralBoringStepPercent { get; set; } = 100;
    }
}
