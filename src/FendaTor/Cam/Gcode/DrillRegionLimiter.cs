/*
 * Caps how many drill holes are kept across a list of drill regions, given a total budget and a
 * count already used elsewhere. Limit returns the input list itself when it fits or when the
 * budget is int.MaxValue. Otherwise it walks the regions in order, keeping each region's leading
 * holes until the budget runs out. The outcome goes into a DrillRegionLimitResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FendaTor.Regions;

namespace FendaTor.Cam.Gcode
{
    internal sealed class DrillRegionLimitResult
    {
        public DrillRegionLimitResult(
            IReadOnlyList<DrillRegion> regions,
            int selectedHoleCount,
            bool wasLimited)
        {
            Regions = regions;
            SelectedHoleCount = selectedHoleCount;
            WasLimited = wasLimited;
        }

        public IReadOnlyList<DrillRegion> Regions { get; }
        public int SelectedHoleCount { get; }
        public bool WasLimited { get; }
    }

    internal static class DrillRegionLimiter
    {
        public static DrillRegionLimitResult Limit(
            IReadOnlyList<DrillRegion> drillRegions,
            int maximumTotalHoles,
            int holesAlreadySelected)
        {
            if (maximumTotalHoles < 0)
                throw new ArgumentOutOfRangeException(nameof(maximumTotalHoles));
            if (holesAlreadySelected < 0)
                throw new ArgumentOutOfRangeException(nameof(holesAlreadySelected));

            if (drillRegions == null || drillRegions.Count == 0)
                return new DrillRegionLimitResult(Array.Empty<DrillRegion>(), 0, false);

            int availableHoleCount = drillRegions.Sum(region => region.Holes.Count);
            // int.MaxValue means no cap and skips the subtraction; otherwise a budget already
            // exceeded clamps to 0, e.g. maximum 10 with 12 already selected gives 0.
            int remainingHoleBudget = maximumTotalHoles == int.MaxValue
                ? int.MaxValue
                : Math.Max(0, maximumTotalHoles - holesAlreadySelected);

            // When nothing needs trimming, the caller's own list is returned rather than a trimmed
            // copy.
            if (remainingHoleBudget == int.MaxValue || availableHoleCount <= remainingHoleBudget)
                return new DrillRegionLimitResult(drillRegions, availableHoleCount, false);

            var selectedRegions = new List<DrillRegion>();
            int selectedHoleCount = 0;

            foreach (DrillRegion sourceRegion in drillRegions)
            {
                int remaining = remainingHoleBudget - selectedHoleCount;
                if (remaining <= 0)
                    break;

                // Example: a budget of 5 with regions of 3 and 4 holes keeps all 3, then the first
                // 2 of the second, then stops on the next pass.
                List<DrillHole> limitedHoles = sourceRegion.Holes.Take(remaining).ToList();
                // Skipping here keeps regions with no holes out of the result.
                if (limitedHoles.Count == 0)
                    continue;

                selectedRegions.Add(new DrillRegion(sourceRegion.NominalDiameter, limitedHoles));
                selectedHoleCount += limitedHoles.Count;
            }

            return new DrillRegionLimitResult(
                selectedRegions,
                selectedHoleCount,
                selectedHoleCount < availableHoleCount);
        }
    }
}
