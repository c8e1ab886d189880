namespace FendaTor.Core.Settings
{
    /// <summary>
    /// A fresh instance has helix milling off and no default tool. DefaultToolId stays null when
    /// the file leaves it out.
    /// </summary>
    public sealed class AlignmentPinsDefaults
    {
        public double PinSize     { get; set; } = 3.0;
        public double PinDepth    { get; set; } = 1.6;
        public double PlungeRate  { get; set; } = 100;
        public double XYFeedRate  { get; set; } = 500;

        // ==================== Tool selection & helix milling ====================
        public int? DefaultToolId { get; set; }              // optional default tool id when opening the form
        public bool HelixEnabled { get; set; }
    }
}
