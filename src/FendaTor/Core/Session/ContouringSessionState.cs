/*
 * Holds the contouring choices for one project, which CreateFromDefaults builds from a
 * ContouringDefaults snapshot.
 */
using FendaTor.Cam.Manufacturing;
using FendaTor.Core.Settings;

namespace FendaTor.Core.Session
{
    /// <summary>
    /// Session state for outer or inner contouring.
    /// </summary>
    public sealed class ContouringSessionState
    {
        public int? ToolId { get; set; }

        // Operation settings
        public int ExtraPasses { get; set; }
        public double PassOverlapPercent { get; set; }
        public BoardLayer Layer { get; set; } = BoardLayer.Both;
        public CutSide CutSide { get; set; } = CutSide.Outside;

        // Range mode and extra offset
        public ContourRangeMode RangeMode { get; set; }
        public double ExtraOffset { get; set; }

        public bool IsDirty { get; set; }

        /// <summary>
        /// The defaults count total passes, while ExtraPasses counts passes beyond the first:
        /// Passes 3 gives 2, and 0 or 1 gives 0. Layer and RangeMode are fixed to Both and
        /// FixedPassCount whatever the defaults hold.
        /// </summary>
        public static ContouringSessionState CreateFromDefaults(ContouringDefaults defaults)
        {
            ArgumentNullException.ThrowIfNull(defaults);

            return new ContouringSessionState
            {
                ToolId             = defaults.DefaultToolId,
                ExtraPasses        = Math.Max(0, defaults.Passes - 1),
                PassOverlapPercent = defaults.PassOverlapPercent,
                Layer              = BoardLayer.Both,
                CutSide            = defaults.CutSide,
                RangeMode          = ContourRangeMode.FixedPassCount,
                ExtraOffset        = defaults.ExtraOffset,
                IsDirty            = false
            };
        }
    }
}
