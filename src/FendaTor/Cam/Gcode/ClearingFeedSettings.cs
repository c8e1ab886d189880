/*
 * Picks the XY feed rate and plunge rate for a clearing pass from shared defaults, using the
 * stage's own override when it is set and the general rate otherwise.
 */
using System;
using FendaTor.Cam.Toolpaths;
using FendaTor.Core.Settings;

namespace FendaTor.Cam.Gcode;

public readonly record struct ClearingFeedSettings(double FeedXY, double FeedZ);

public static class ClearingFeedSettingsResolver
{
    public static ClearingFeedSettings Resolve(
        ClearingDefaults defaults,
        ClearingMultiToolStageKind? stageKind)
    {
        ArgumentNullException.ThrowIfNull(defaults);

        // Each rate falls back on its own, so a Rest stage with RestToolFeedRate set but no
        // RestToolPlungeRate uses its own feed with the general PlungeRate; a null or unlisted
        // stage kind takes the single-tool overrides.
        return stageKind switch
        {
            ClearingMultiToolStageKind.Bulk => new ClearingFeedSettings(
                defaults.BulkToolFeedRate ?? defaults.FeedRate,
                defaults.BulkToolPlungeRate ?? defaults.PlungeRate),
            ClearingMultiToolStageKind.Rest => new ClearingFeedSettings(
                defaults.RestToolFeedRate ?? defaults.FeedRate,
                defaults.RestToolPlungeRate ?? defaults.PlungeRate),
            ClearingMultiToolStageKind.MasterDetail => new ClearingFeedSettings(
                defaults.MasterToolFeedRate ?? defaults.FeedRate,
                defaults.MasterToolPlungeRate ?? defaults.PlungeRate),
            _ => new ClearingFeedSettings(
                defaults.SingleToolFeedRate ?? defaults.FeedRate,
                defaults.SingleToolPlungeRate ?? defaults.PlungeRate)
        };
    }
}
