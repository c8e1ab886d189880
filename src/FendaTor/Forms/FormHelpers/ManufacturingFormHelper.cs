/*
 * Keeps a world-origin combo box and a label-to-mode dictionary in step.
 * PopulateAndSelectWorldOrigin must run first: it rebuilds the dictionary from the detected
 * alignment pins, fills the combo with the labels and selects the preferred origin.
 * TryGetSelectedWorldOrigin and TrySelectWorldOrigin then translate between the combo's string
 * items and modes through that same dictionary. DisplayValidationResults is static and only fills
 * a grid with colored status rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FendaTor.Cam.Manufacturing;
using FendaTor.Core;
using FendaTor.Core.Settings;
using static FendaTor.Core.ApexClass;

namespace FendaTor.Forms.FormHelpers
{
    internal sealed class ManufacturingFormHelper
    {
        private readonly ComboBox _worldOriginCombo;
        /// <summary>
        /// Keys are the display labels; the combo holds these same strings, so the label text is
        /// the only link from a selection back to its mode.
        /// </summary>
        private readonly Dictionary<string, WorldOriginMode> _originMap = [];

        public ManufacturingFormHelper(ComboBox worldOriginCombo)
        {
            _worldOriginCombo = worldOriginCombo;
        }

        public WorldOriginMode PopulateAndSelectWorldOrigin(ApexClass apex)
        {
            ArgumentNullException.ThrowIfNull(apex);
            BuildOriginMap(apex);

            _worldOriginCombo.Items.Clear();
            _worldOriginCombo.Items.AddRange([.. _originMap.Keys.Cast<object>()]);

            // Resolve preferred origin (with fallback) and select it
            var selected = ResolvePreferredOrigin(apex.ProgramSettings.FavoriteAlignmentPin);
            // First cannot fail here: ResolvePreferredOrigin returns either a mode in the map or
            // LowerLeft, which BuildOriginMap always adds.
            _worldOriginCombo.SelectedItem = _originMap.First(pair => pair.Value == selected).Key;

            return selected;
        }

        public bool TryGetSelectedWorldOrigin(out WorldOriginMode mode)
        {
            // If the selection is not a string the result is false and mode stays UpperLeft; an
            // unknown string leaves mode as TryGetValue's default.
            mode = WorldOriginMode.UpperLeft;

            return _worldOriginCombo.SelectedItem is string selectedKey &&
                _originMap.TryGetValue(selectedKey, out mode);
        }

        public bool TrySelectWorldOrigin(WorldOriginMode mode)
        {
            // With no match FirstOrDefault returns a default pair whose key is null; e.g. asking
            // for AlignmentPin3 with two detected pins returns false and keeps the current
            // selection.
            var match = _originMap.FirstOrDefault(pair => pair.Value == mode);
            if (string.IsNullOrEmpty(match.Key))
                return false;
            _worldOriginCombo.SelectedItem = match.Key;
            return true;
        }

        public static void DisplayValidationResults(
            IReadOnlyList<ManufacturingValidationResult> results, DataGridView grid)
        {
            grid.Rows.Clear();

            foreach (var result in results)
            {
                // The status enum name is upper-cased for the first column, e.g. Warning shows as
                // "WARNING".
                var rowIndex = grid.Rows.Add(result.Status.ToString().ToUpperInvariant(), result.Message);
                var style = grid.Rows[rowIndex].Cells[0].Style;
                // Any status other than Pass or Warning is shown in red.
                style.ForeColor = result.Status switch
                {
                    ManufacturingValidationStatus.Pass => Color.ForestGreen,
                    ManufacturingValidationStatus.Warning => Color.DarkOrange,
                    _ => Color.Firebrick,
                };
                grid.Rows[rowIndex].Cells[0].Style.Font =
                    new Font(grid.Font, FontStyle.Bold);
            }

            // Clearing the selection and current cell keeps any row from showing as highlighted
            // after the refill.
            grid.ClearSelection();
            grid.CurrentCell = null;
        }

        private void BuildOriginMap(ApexClass apex)
        {
            _originMap.Clear();
            _originMap["↖  Upper Left"] = WorldOriginMode.UpperLeft;
            _originMap["↗  Upper Right"] = WorldOriginMode.UpperRight;
            _originMap["↘  Lower Right"] = WorldOriginMode.LowerRight;
            _originMap["↙  Lower Left"] = WorldOriginMode.LowerLeft;
            _originMap["◎  Workpiece Center"] = WorldOriginMode.Center;

            // A null AlignmentPins counts as zero pins, leaving only the five fixed origins.
            int detectedPins = apex.AlignmentPins?.PinsWorld.Count ?? 0;
            // Pin entries are cumulative: three detected pins add pins 1, 2 and 3 but not 4.
            if (detectedPins >= 1) _originMap["↖ ⦿  Alignment Pin 1"] = WorldOriginMode.AlignmentPin1;
            if (detectedPins >= 2) _originMap["↙ ⦿  Alignment Pin 2"] = WorldOriginMode.AlignmentPin2;
            if (detectedPins >= 3) _originMap["↗ ⦿  Alignment Pin 3"] = WorldOriginMode.AlignmentPin3;
            if (detectedPins >= 4) _originMap["↘ ⦿  Alignment Pin 4"] = WorldOriginMode.AlignmentPin4;
        }

        /// <summary>
        /// None and any unknown preference map to LowerLeft, and a favorite pin that was not
        /// detected also falls back to LowerLeft, e.g. Pin4 with only two pins detected.
        /// </summary>
        private WorldOriginMode ResolvePreferredOrigin(PreferredAlignmentPin preferredPin)
        {
            // Map the user's persisted preference
            var preferred = preferredPin switch
            {
                PreferredAlignmentPin.Pin1 => WorldOriginMode.AlignmentPin1,
                PreferredAlignmentPin.Pin2 => WorldOriginMode.AlignmentPin2,
                PreferredAlignmentPin.Pin3 => WorldOriginMode.AlignmentPin3,
                PreferredAlignmentPin.Pin4 => WorldOriginMode.AlignmentPin4,
                _ => WorldOriginMode.LowerLeft
            };

            // Fallback if the saved pin is missing
            return _originMap.Values.Contains(preferred) ? preferred : WorldOriginMode.LowerLeft;
        }
    }
}
