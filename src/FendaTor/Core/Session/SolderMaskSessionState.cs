/*
 * Holds the solder mask removal choices for one project: the layer and whether pads and vias are
 * removed.
 */
using FendaTor.Cam.Manufacturing;
using FendaTor.Core.Settings;

namespace FendaTor.Core.Session
{
    /// <summary>
    /// Session state for solder mask removal.
    /// </summary>
    public sealed class SolderMaskSessionState
    {
        public BoardLayer Layer { get; set; } = BoardLayer.Both;

        public bool RemovePads { get; set; }
        public bool RemoveVias { get; set; }

        /// <summary>
        /// Layer is always set to Both; only the pad and via flags come from the defaults.
        /// </summary>
        public static SolderMaskSessionState CreateFromDefaults(SolderMaskRemovalDefaults defaults)
        {
            ArgumentNullException.ThrowIfNull(defaults);

            return new SolderMaskSessionState
            {
                Layer      = BoardLayer.Both,
                RemovePads = defaults.RemovePads,
                RemoveVias = defaults.RemoveVias
            };
        }
    }
}
