namespace FendaTor.Forms.FormHelpers
{
    // Laser calibration inputs kept in LaserCalibrationSettings.json
    internal sealed class LaserCalibrationSettings
    {
        public double BeamDiameter { get; set; } = 0.15;
        public LaserCalibrationMatrixSettings SolderMask { get; set; } = new();
        public LaserOverlapSettings Overlap { get; set; } = new();
    }
}
