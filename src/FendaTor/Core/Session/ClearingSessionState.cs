/*
 * Holds the copper clearing choices for one project: tool ids for single-tool and multi-tool work,
 * cut depth, overlap, clearance, and a feed and plunge rate for each tool role. CreateFromDefaults
 * builds a fresh state from a ClearingDefaults snapshot. ApplyFeedDefaults later overwrites only
 * the feed and plunge rates from another snapshot. In both methods a role-specific default wins
 * when it is set; otherwise the general FeedRate or PlungeRate is used.
 */
using FendaTor.Cam.Manufacturing;
using FendaTor.Core.Settings;
using FendaTor.Utils;

namespace FendaTor.Core.Session
{
    /// <summary>
    /// Unit-independent copper clearing session state.
    /// </summary>
    public sealed class ClearingSessionState
    {
        // Tool selection
        public int? ToolId { get; set; }
        public int? MasterToolId { get; set; }
        public int? BulkToolId { get; set; }
        public int? RestToolId { get; set; }
        public BoardLayer Layer { get; set; } = BoardLayer.Both;
        /// <summary>
        /// Set true only when the defaults' Strategy is MultiTool; any other strategy sets it
        /// false.
        /// </summary>
        public bool UseMultiTool { get; set; }

        // Operation settings
        public double CutDepth { get; set; }
        public double PassOverlapPercent { get; set; }
        public double ExtraClearance { get; set; }
        public double SingleToolFeedRate { get; set; }
        public double SingleToolPlungeRate { get; set; }
        public double BulkToolFeedRate { get; set; }
        public double BulkToolPlungeRate { get; set; }
        public double RestToolFeedRate { get; set; }
        public double RestToolPlungeRate { get; set; }
        public double MasterToolFeedRate { get; set; }
        public double MasterToolPlungeRate { get; set; }

        /// <summary>
        /// Starts false in CreateFromDefaults. Nothing in this class sets it, and ApplyFeedDefaults
        /// leaves it unchanged.
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// Example: with SingleToolFeedRate null and FeedRate 300, SingleToolFeedRate becomes 300,
        /// while a BulkToolFeedRate set to 800 is kept. Master and single tool ids fall back to
        /// DefaultToolId; bulk and rest ids have no fallback and may stay null.
        /// </summary>
        public static ClearingSessionState CreateFromDefaults(ClearingDefaults defaults)
        {
            ArgumentNullException.ThrowIfNull(defaults);

            return new ClearingSessionState
            {
                ToolId            = defaults.SingleToolId ?? defaults.DefaultToolId,
                MasterToolId      = defaults.MasterToolId ?? defaults.DefaultToolId,
                BulkToolId        = defaults.BulkToolId,
                RestToolId        = defaults.RestToolId,
                UseMultiTool      = defaults.Strategy == ClearingStrategy.MultiTool,
                CutDepth          = defaults.CutDepth,
                PassOverlapPercent = defaults.PassOverlapPercent,
                ExtraClearance    = defaults.ExtraClearance,
                SingleToolFeedRate  = defaults.SingleToolFeedRate  ?? defaults.FeedRate,
                SingleToolPlungeRate = defaults.SingleToolPlungeRate ?? defaults.PlungeRate,
                BulkToolFeedRate    = defaults.BulkToolFeedRate    ?? defaults.FeedRate,
                BulkToolPlungeRate  = defaults.BulkToolPlungeRate  ?? defaults.PlungeRate,
                RestToolFeedRate    = defaults.RestToolFeedRate    ?? defaults.FeedRate,
                RestToolPlungeRate  = defaults.RestToolPlungeRate  ?? defaults.PlungeRate,
                MasterToolFeedRate   = defaults.MasterToolFeedRate  ?? defaults.FeedRate,
                MasterToolPlungeRate = defaults.MasterToolPlungeRate ?? defaults.PlungeRate,
                Layer             = defaults.Layer,
                IsDirty           = false
            };
        }

        /// <summary>
        /// Tool ids, depth, overlap, clearance, layer and IsDirty are left untouched, so the chosen
        /// tools survive a reset of the rates.
        /// </summary>
        public void ApplyFeedDefaults(ClearingDefaults defaults)
        {
            SingleToolFeedRate   = defaults.SingleToolFeedRate   ?? defaults.FeedRate;
            SingleToolPlungeRate = defaults.SingleToolPlungeRate ?? defaults.PlungeRate;
            BulkToolFeedRate     = defaults.BulkToolFeedRate     ?? defaults.FeedRate;
            BulkToolPlungeRate   = defaults.BulkToolPlungeRate   ?? defaults.PlungeRate;
            RestToolFeedRate     = defaults.RestToolFeedRate     ?? defaults.FeedRate;
            RestToolPlungeRate   = defaults.RestToolPlungeRate   ?? defaults.PlungeRate;
            MasterToolFeedRate   = defaults.MasterToolFeedRate   ?? defaults.FeedRate;
            MasterToolPlungeRate = defaults.MasterToolPlungeRate ?? defaults.PlungeRate;
        }
    }
}
