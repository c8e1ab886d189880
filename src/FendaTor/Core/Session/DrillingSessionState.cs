/*
 * Holds the drilling choices for one project: how tools are assigned, the single tool when one is
 * used, the per-diameter groups and the extra depth.
 */
using FendaTor.Core.Settings;
using FendaTor.Utils;

namespace FendaTor.Core.Session
{
    /// <summary>
    /// Session state for drilling.
    /// </summary>
    public sealed class DrillingSessionState
    {
        public DrillingToolAssignmentMode AssignmentMode { get; set; }
        public int? SingleToolId { get; set; }
        public List<DrillingGroupSessionState> Groups { get; set; } = new();

        public double ExtraDepth { get; set; }
        public bool IsDirty { get; set; }

        /// <summary>
        /// UseSingleTool selects OneToolForAll with the default single tool id; otherwise AutoMatch
        /// is chosen with no single tool. Groups start empty.
        /// </summary>
        public static DrillingSessionState CreateFromDefaults(DrillingDefaults defaults)
        {
            ArgumentNullException.ThrowIfNull(defaults);

            return new DrillingSessionState
            {
                AssignmentMode = defaults.UseSingleTool
                    ? DrillingToolAssignmentMode.OneToolForAll
                    : DrillingToolAssignmentMode.AutoMatch,
                SingleToolId   = defaults.UseSingleTool ? defaults.SingleToolId : null,
                ExtraDepth     = defaults.ExtraDepth,
                IsDirty        = false
            };
        }
    }

    public sealed class DrillingGroupSessionState
    {
        public double Diameter { get; set; }
        public int? ToolId { get; set; }
        /// <summary>
        /// New groups count as enabled until they are turned off.
        /// </summary>
        public bool IsEnabled { get; set; } = true;
    }
}
