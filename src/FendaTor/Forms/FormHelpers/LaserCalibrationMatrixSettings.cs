namespace FendaTor.Forms.FormHelpers
{
    // Power x feed matrix settings of the solder-mask calibration tab
    internal sealed class LaserCalibrationMatrixSettings
    {
        public int PowerStart { get; set; } = 10;
        public int PowerEnd { get; set; } = 50;
        public int PowerInterval { get; set; } = 10;
        public int FeedStart { get; set; } = 750;
        public int FeedEnd { get; set; } = 1250;
        public int FeedInterval { get; set; } = 250;
        public int Passes { get; set; } = 1;
        public double LineWidth { get; set; } = 0.50;
        public double PassOverlapPercent { get; set; } = 80;
    }
}
