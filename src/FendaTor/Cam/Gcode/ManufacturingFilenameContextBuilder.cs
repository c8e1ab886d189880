/*
 * Maps each manufacturing sequence item to a filename context after sorting by SequenceIndex.
 * Every item gets the same timestamp, and tool name, shaft and tip-size text come from the item's
 * operation. Items with equal SequenceIndex keep their input order, since LINQ OrderBy is a stable
 * sort.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using FendaTor.Cam.Manufacturing;

namespace FendaTor.Cam.Gcode;

/// <summary>Converts an approved validated manufacturing sequence into stable per-file filename contexts.</summary>
public static class ManufacturingFilenameContextBuilder
{
    public static IReadOnlyList<FilenameFormatContext> BuildSequence(
        IReadOnlyList<ManufacturingSequenceItem> sequence,
        DateTime timestamp)
    {
        ArgumentNullException.ThrowIfNull(sequence);
        return sequence
            .OrderBy(static item => item.SequenceIndex)
            .Select(item => new FilenameFormatContext
            {
                JobType = item.Operation.JobType.ToString(),
                Layer = item.Operation.Layer.ToString(),
                MirrorState = item.MirrorX ? "Mirrored" : string.Empty,
                Timestamp = timestamp,
                ToolName = GetToolName(item),
                ToolShaft = GetToolShaft(item),
                ToolTipSize = GetToolTipSize(item)
            })
            .ToList();
    }

    /// <summary>
    /// Laser mode or a laser ablation job wins over any assigned tool. Otherwise MultiTool mode
    /// comes next, then the trimmed tool name, then "NoTool" for a missing or blank name.
    /// </summary>
    private static string GetToolName(ManufacturingSequenceItem item)
    {
        if (item.Operation.ToolMode == ManufacturingToolMode.Laser || IsLaserOperation(item.Operation.JobType))
            return "Laser";
        if (item.Operation.ToolMode == ManufacturingToolMode.MultiTool)
            return "MultiTool";
        return !string.IsNullOrWhiteSpace(item.Operation.Tool?.ToolName) ? item.Operation.Tool.ToolName.Trim() : "NoTool";
    }

    private static string GetToolShaft(ManufacturingSequenceItem item) => FormatMeasurement(item.Operation.Tool?.MillDiameter);

    private static string GetToolTipSize(ManufacturingSequenceItem item) => FormatMeasurement(item.Operation.Tool?.TipSize);

    /// <summary>
    /// Only finite positive values print, with up to three decimals and an mm suffix: 3.175 gives
    /// "3.175mm" and 0.12345 gives "0.123mm". Null, zero, negative, NaN or infinity gives "NA".
    /// </summary>
    private static string FormatMeasurement(double? value) =>
        value.HasValue && value.Value > 0 && double.IsFinite(value.Value)
            ? value.Value.ToString("0.###", CultureInfo.InvariantCulture) + "mm"
            : "NA";

    private static bool IsLaserOperation(JobType jobType) =>
        jobType == JobType.SolderMaskLaserAblation || jobType == JobType.SilkscreenLaserAblation;
}
