/*
 * Holds the overlap-test settings stored inside the calibration JSON: power, feed rate, line
 * width, feature spacing and a list of samples, each an overlap percentage with an on/off flag.
 * The initial values below apply to any property the file leaves out.
 */
using System.Collections.Generic;

namespace FendaTor.Forms.FormHelpers
{
    // Laser g-code processing overlap settings
    internal sealed class LaserOverlapSettings
    {
        public int PowerValue { get; set; } = 10;
        public int FeedRate { get; set; } = 1000;
        public double LineWidth { get; set; } = 0.25;
        public double FeatureSpacing { get; set; } = 1.0;

        /// <summary>
        /// Four samples by default; a Samples array present in the file replaces this list rather
        /// than adding to it.
        /// </summary>
        public List<LaserOverlapSampleSettings> Samples { get; set; } = 
        [
            new() { OverlapPercent = 50.0 },
            new() { OverlapPercent = 65.0 },
            new() { OverlapPercent = 80.0 },
            new() { OverlapPercent = 90.0 }
        ];
    }

    internal sealed class LaserOverlapSampleSettings
    {
        public double OverlapPercent { get; set; }
        public bool Enabled { get; set; } = true;
    }
}
