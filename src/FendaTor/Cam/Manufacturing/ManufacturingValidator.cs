/*
 * Checks a manufacturing sequence and returns one pass, fail or warning entry per check rather
 * than stopping at the first problem: that something is selected, that locked operation groups are
 * intact, that CNC steps have tools, whether both board sides appear, and whether mirroring meets
 * a four-pin alignment setup. Each check reads the sequence directly except the tool check, which
 * expands composite operations first.
 */
using FendaTor.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FendaTor.Cam.Manufacturing;

/// <summary>
/// Validates a ready-to-run manufacturing sequence.
/// </summary>
public sealed class ManufacturingValidator
{
    public IReadOnlyList<ManufacturingValidationResult> Validate(ManufacturingClass manufacturing, ApexClass apex)
    {
        ArgumentNullException.ThrowIfNull(manufacturing);
        ArgumentNullException.ThrowIfNull(apex);

        var results = new List<ManufacturingValidationResult>();
        ValidateSequence(manufacturing, results);
        ValidateLockedSequenceGroups(manufacturing, results);
        // Expanding composite operations can throw InvalidOperationException; it is turned into a
        // failed result so the remaining checks still run and report.
        try { ValidateTools(manufacturing, results); }
        catch (InvalidOperationException ex) { results.Add(ManufacturingValidationResult.Fail("Invalid composite manufacturing operation: " + ex.Message)); }
        ValidateBoardSides(manufacturing, results);
        ValidateMirroredFourPinSetup(manufacturing, apex, results);
        return results;
    }

    private static void ValidateLockedSequenceGroups(ManufacturingClass manufacturing, ICollection<ManufacturingValidationResult> results)
    {
        // Groups come from all available operations, not just the selected ones, so a partly
        // selected group is caught as incomplete.
        foreach (var group in manufacturing.AvailableOperations
            .Where(operation => operation.LockSequenceGroup && !string.IsNullOrWhiteSpace(operation.SequenceGroupKey))
            .GroupBy(operation => operation.SequenceGroupKey!, StringComparer.Ordinal)
            .ToList())
        {
            var expected = group.OrderBy(operation => operation.SequenceGroupOrder).ToList();
            var actual = manufacturing.Sequence
                .Select((item, index) => (Item: item, Index: index))
                .Where(entry => string.Equals(entry.Item.Operation.SequenceGroupKey, group.Key, StringComparison.Ordinal))
                .ToList();

            // A group with no member in the sequence is unused and produces no result at all.
            if (actual.Count == 0)
                continue;

            // Complete means the sequence holds exactly the group's members, in
            // SequenceGroupOrder, compared by OperationKey.
            var complete = actual.Count == expected.Count
                && actual.Select(entry => entry.Item.Operation.OperationKey).SequenceEqual(expected.Select(operation => operation.OperationKey));
            // Adjacent means the positions form one run: positions 3, 4, 6 are compared with 3, 4,
            // 5 and fail.
            var contiguous = actual.Select(entry => entry.Index).SequenceEqual(Enumerable.Range(actual[0].Index, actual.Count));
            var sameMirror = actual.Select(entry => entry.Item.MirrorX).Distinct().Count() == 1;

            if (!complete || !contiguous || !sameMirror)
                results.Add(ManufacturingValidationResult.Fail($"The linked operation group '{group.Key}' must remain complete, adjacent, ordered and use one Mirror X setting."));
            else
                results.Add(ManufacturingValidationResult.Pass($"Linked operation group '{group.Key}' is complete and correctly ordered."));
        }
    }

    private static void ValidateSequence(ManufacturingClass manufacturing, ICollection<ManufacturingValidationResult> results)
        => results.Add(manufacturing.Sequence.Count == 0
            ? ManufacturingValidationResult.Fail("No operations selected for manufacturing.")
            : ManufacturingValidationResult.Pass($"Manufacturing sequence contains {manufacturing.Sequence.Count} operation(s)."));

    private static void ValidateTools(ManufacturingClass manufacturing, ICollection<ManufacturingValidationResult> results)
    {
        // Laser ablation jobs are exempt; each job type that lacks a tool is named once even if
        // several of its operations lack one.
        var missingToolJobs = ManufacturingSequenceExpander.Expand(manufacturing.Sequence)
            .Where(item => item.Operation.Tool is null && !IsLaserOperation(item.Operation.JobType))
            .Select(item => item.Operation.JobType.ToString())
            .Distinct()
            .ToArray();
        results.Add(missingToolJobs.Length == 0
            ? ManufacturingValidationResult.Pass("All selected CNC operations have a tool assigned.")
            : ManufacturingValidationResult.Fail($"Missing tool assignment: {string.Join(", ", missingToolJobs)}."));
    }

    private static void ValidateBoardSides(ManufacturingClass manufacturing, ICollection<ManufacturingValidationResult> results)
    {
        var hasTop = manufacturing.Sequence.Any(item => item.Operation.Layer == BoardLayer.Top);
        var hasBottom = manufacturing.Sequence.Any(item => item.Operation.Layer == BoardLayer.Bottom);
        // Mixing sides is only a warning, not a failure; operations on any other layer count as
        // neither side.
        if (hasTop && hasBottom)
            results.Add(ManufacturingValidationResult.Warning("The sequence contains Top and Bottom operations. A board flip is required; separate programs per board side are recommended."));
        else
            results.Add(ManufacturingValidationResult.Pass("The sequence contains operations for one board side only."));
    }

    private static void ValidateMirroredFourPinSetup(ManufacturingClass manufacturing, ApexClass apex, ICollection<ManufacturingValidationResult> results)
    {
        // Missing alignment pins count as zero, so only setups with four or more pins and at least
        // one mirrored item get the warning.
        var hasFourPins = (apex.AlignmentPins?.PinsWorld.Count ?? 0) >= 4;
        var usesMirror = manufacturing.Sequence.Any(item => item.MirrorX);
        if (hasFourPins && usesMirror)
            results.Add(ManufacturingValidationResult.Warning("A 4-pin alignment setup is combined with Mirror X. When using a pin as world origin, select its mirrored counterpart (for example Pin 2 becomes Pin 4)."));
        else
            results.Add(ManufacturingValidationResult.Pass("No mirrored 4-pin origin adjustment is required."));
    }

    private static bool IsLaserOperation(JobType jobType) => jobType is JobType.SolderMaskLaserAblation or JobType.SilkscreenLaserAblation;
}
