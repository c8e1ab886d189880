/*
 * Checks that contour toolpaths exist for the given copper and that each one is closed, returning
 * one Contouring result for the layer. The checks run in order and the first problem found ends
 * validation. No surfaces gives a warning, while no contours or any bad contour gives a failure.
 * Otherwise the result is a pass that reports the contour count.
 */
using System;
using System.Collections.Generic;
using FendaTor.Cam.Manufacturing;
using FendaTor.Cam.Toolpaths;
using FendaTor.Core.Settings;
using FendaTor.Regions;

namespace FendaTor.Cam.Validation;

/// <summary>
/// Verifies that contour paths were generated and that each of them is closed.
/// </summary>
public static class ContourCalculationValidator
{
    /// <summary>
    /// This is the allowed distance in mm between a contour's first and last points; a gap of
    /// 0.0005 passes and 0.002 fails.
    /// </summary>
    private const double ClosureTolerance = 0.001;

    public static CalculationValidation Validate(
        IReadOnlyCollection<CopperSurface> sourceSurfaces,
        Toolpath? toolpath,
        BoardLayer layerSide,
        CutSide cutSide,
        double extraOffset)
    {
        ArgumentNullException.ThrowIfNull(sourceSurfaces);

        // Missing copper is only a warning because there is nothing to contour. It is checked
        // before the toolpath, so a null toolpath in that case is not reported as a failure.
        if (sourceSurfaces.Count == 0)
        {
            return CreateResult(layerSide, CalculationValidationState.Warning,
                "No copper surfaces were available for contour validation.");
        }

        if (toolpath == null || toolpath.Contours.Count == 0)
        {
            return CreateResult(layerSide, CalculationValidationState.Fail,
                "No contour toolpaths were generated around the copper surfaces.");
        }

        for (int i = 0; i < toolpath.Contours.Count; i++)
        {
            ToolpathContour contour = toolpath.Contours[i];
            // Fewer than four points cannot form a triangle plus its repeated start point.
            if (contour.Path.Count < 4)
            {
                return CreateResult(layerSide, CalculationValidationState.Fail,
                    $"Contour {i + 1} does not contain enough points to form a closed path.");
            }

            var first = contour.Path[0];
            var last = contour.Path[^1];
            double gap = Math.Sqrt(Math.Pow(last.X - first.X, 2) + Math.Pow(last.Y - first.Y, 2));
            // The message gives the contour number counted from 1 and the gap rounded to four
            // decimals.
            if (gap > ClosureTolerance)
            {
                return CreateResult(layerSide, CalculationValidationState.Fail,
                    $"Contour {i + 1} is not closed (gap {gap:0.####} mm).");
            }
        }

        return CreateResult(layerSide, CalculationValidationState.Pass,
            $"{toolpath.Contours.Count} closed contour path(s) validated.");
    }

    private static CalculationValidation CreateResult(
        BoardLayer layerSide,
        CalculationValidationState state,
        string message) =>
        new()
        {
            OperationType = JobType.Contouring,
            LayerSide = layerSide,
            IssueState = state,
            IssueMessage = message,
        };
}
