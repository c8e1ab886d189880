/*
 * Caps the number of drill holes against a total budget that earlier selections have partly used,
 * trimming regions in list order and reporting how many holes were kept and whether any were
 * dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FendaTor.Regions;

namespace FendaTor.Cam.Gcode;

internal sealed class DrillRegionLimitResult
{
    public DrillRegionLimitResult(
        IReadOnlyList<DrillRegion> regions,
        int selectedHoleCount,
        bool wasLimited)
    {
        this.Regions = regions;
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

        if (drillRegions is null || drillRegions.Count == 0)
        {
            return new DrillRegionLimitResult(
                Array.Empty<DrillRegion>(),
                0,
                false);
        }

        var totalHoles = drillRegions.Sum(region => region.Holes.Count);
        // int.MaxValue marks an unlimited budget; otherwise the remaining room is clamped at zero
        // when more holes were already selected than the maximum allows.
        var remainingCapacity = maximumTotalHoles == int.MaxValue
            ? int.MaxValue
            : Math.Max(0, maximumTotalHoles - holesAlreadySelected);

        if (remainingCapacity == int.MaxValue || totalHoles <= remainingCapacity)
            return new DrillRegionLimitResult(drillRegions, totalHoles, false);

        var limitedRegions = new List<DrillRegion>();
        var selectedHoleCount = 0;

        foreach (var region in drillRegions)
        {
            var remaining = remainingCapacity - selectedHoleCount;
            if (remaining <= 0)
                break;

            // Later regions get only what earlier ones left: with room for 6 and regions of 3 and
            // 5 holes, the first keeps 3 and the second its first 3, giving 6 selected and
            // WasLimited true.
            var holes = region.Holes.Take(remaining).ToList();
            if (holes.Count == 0)
                continue;

            // A trimmed region is rebuilt with the same nominal diameter and only the kept holes.
            limitedRegions.Add(new DrillRegion(region.NominalDiameter, holes));
            selectedHoleCount += holes.Count;
        }

        return new DrillRegionLimitResult(
            limitedRegions,
            selectedHoleCount,
            selectedHoleCount < totalHoles);
    }
}
