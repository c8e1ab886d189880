/*
 * Plans multi-tool pocket clearing by working out which stock each tool stage must cut and what it
 * leaves behind. For each clearing region that overlaps the target stock,
 * ClearingMultiToolStageBuilder finds where the tool center may travel and fills that area with
 * concentric contours, each offset inward by one step-over.
 * ClearingMultiToolRemainingStockCalculator subtracts a stage's swept area from the stock, and its
 * RemainingStock can be passed back in as the previous stock for a later stage.
 * ClearingMultiToolSlotPathFilter drops contours too small for the tool. The plan and roughing
 * result types collect the stages and their stock polygons.
 */
using Clipper2Lib;
using FendaTor.Cam.Tools;
using FendaTor.Cam.Validation;

namespace FendaTor.Cam.Toolpaths;

public sealed class ClearingMultiToolStockThicknessFilterResult
{
	public PathsD MachinableStock { get; init; } = new();
	public PathsD IgnoredStock { get; init; } = new();
	public double IgnoredStockMm2 { get; init; }
}

public sealed class ClearingMultiToolPlan
{
	public required IReadOnlyList<FendaTor.Regions.ClearingRegionBuilder.ClearingRegion> Regions { get; init; }
	public List<ClearingMultiToolStage> Stages { get; } = new();
	public PathsD BulkRemovedStock { get; init; } = new();
	public PathsD RestRemovedStock { get; init; } = new();
	public PathsD MasterRemovedStock { get; init; } = new();
	/// <summary>
	/// Starts as null! and has an internal setter, so it must be assigned before anyone reads it.
	/// </summary>
	public ClearingCoverageResult CombinedCoverage { get; internal set; } = null!;
	public PathsD RemainingStock { get; internal set; } = new();
	public ClearingMultiToolDetailFilterResult DetailFilter { get; init; } = null!;

	/// <summary>
	/// Throws with a descriptive message when no Bulk stage exists, while RestStage returns null
	/// because a Rest stage is optional.
	/// </summary>
	public ClearingMultiToolStage BulkStage => GetRequiredStage(ClearingMultiToolStageKind.Bulk);
	public ClearingMultiToolStage? RestStage => Stages.FirstOrDefault(stage => stage.Kind == ClearingMultiToolStageKind.Rest);
	public ClearingMultiToolStage MasterDetailStage => GetRequiredStage(ClearingMultiToolStageKind.MasterDetail);

	/// <summary>
	/// If several stages share a kind, the first one in Stages wins.
	/// </summary>
	private ClearingMultiToolStage GetRequiredStage(ClearingMultiToolStageKind kind) =>
		Stages.FirstOrDefault(stage => stage.Kind == kind)
		?? throw new InvalidOperationException($"The multi-tool clearing plan has no {kind} stage.");
}

/// <summary>Intermediate data emitted after the integrated rest-machining cascade and before master detail finishing.</summary>
public sealed class ClearingMultiToolRoughingResult
{
	public required IReadOnlyList<FendaTor.Regions.ClearingRegionBuilder.ClearingRegion> Regions { get; init; }
	public List<ClearingMultiToolStage> Stages { get; } = new();
	public PathsD BulkRemovedStock { get; init; } = new();
	public PathsD RestRemovedStock { get; internal set; } = new();
	public PathsD RemainingForMaster { get; internal set; } = new();
	public required ClearingToolpath MasterPassToolpath { get; init; }

	/// <summary>
	/// Unlike the plan's version, this relies on LINQ First, which throws a generic
	/// InvalidOperationException when no Bulk stage exists.
	/// </summary>
	public ClearingMultiToolStage BulkStage => Stages.First(stage => stage.Kind == ClearingMultiToolStageKind.Bulk);
	public ClearingMultiToolStage? RestStage => Stages.FirstOrDefault(stage => stage.Kind == ClearingMultiToolStageKind.Rest);
}

/// <summary>Tracks the stock left over after each stage's swept tool area has been subtracted.</summary>
public static class ClearingMultiToolRemainingStockCalculator
{
	public static PathsD CreateInitialStock(IReadOnlyList<FendaTor.Regions.ClearingRegionBuilder.ClearingRegion> regions)
	{
		ArgumentNullException.ThrowIfNull(regions);
		// The regions pass through the integer Paths64 form and back, so the initial stock sits on
		// the same integer grid as the polygons that later stages produce.
		return ClearingToolpathValidator.ToPathsD(ClearingToolpathValidator.ToPaths64(regions));
	}

	public static ClearingMultiToolStockResult SubtractStage(PathsD previousStock, ClearingToolpath stageToolpath)
	{
		ArgumentNullException.ThrowIfNull(previousStock);
		ArgumentNullException.ThrowIfNull(stageToolpath);
		// Rejects NaN, infinity, zero and negative radii, because the swept area is built by
		// sweeping this radius along the path.
		if (!double.IsFinite(stageToolpath.ToolRadius) || stageToolpath.ToolRadius <= 0) throw new InvalidOperationException("A positive effective tool radius is required to calculate remaining stock.");

		// The stock is normalized before the boolean operations, so both results below start from
		// the same cleaned polygons.
		Paths64 stockBefore = ClearingToolpathValidator.Normalize(ClearingToolpathValidator.ToPaths64(previousStock));
		Paths64 sweptArea = ClearingToolpathValidator.BuildSweptArea(stageToolpath.EnumerateMachiningOrder(), stageToolpath.ToolRadius);
		// Intersection and difference of the same two inputs split the stock, so removed plus
		// remaining should roughly equal the area before.
		Paths64 removedStock = ClearingToolpathValidator.Intersection(stockBefore, sweptArea);
		Paths64 remainingStock = ClearingToolpathValidator.Difference(stockBefore, sweptArea);
		// Areas are measured on the integer paths before they are converted back to doubles.
		double stockBeforeMm2 = ClearingToolpathValidator.AreaMm2(stockBefore);
		double stockRemovedMm2 = ClearingToolpathValidator.AreaMm2(removedStock);
		double stockAfterMm2 = ClearingToolpathValidator.AreaMm2(remainingStock);

		return new ClearingMultiToolStockResult
		{
			StockBefore = ClearingToolpathValidator.ToPathsD(stockBefore),
			SweptArea = ClearingToolpathValidator.ToPathsD(sweptArea),
			RemovedStock = ClearingToolpathValidator.ToPathsD(removedStock),
			RemainingStock = ClearingToolpathValidator.ToPathsD(remainingStock),
			StockBeforeMm2 = stockBeforeMm2,
			StockRemovedMm2 = stockRemovedMm2,
			StockAfterMm2 = stockAfterMm2,
		};
	}
}

public sealed class ClearingMultiToolStockResult
{
	public PathsD StockBefore { get; init; } = new();
	public PathsD SweptArea { get; init; } = new();
	public PathsD RemovedStock { get; init; } = new();
	public PathsD RemainingStock { get; init; } = new();
	public double StockBeforeMm2 { get; init; }
	public double StockRemovedMm2 { get; init; }
	public double StockAfterMm2 { get; init; }
}

public static class ClearingMultiToolSlotPathFilter
{
	/// <summary>
	/// For a 6 mm effective diameter, any contour whose bounding box spans less than 3 mm on both
	/// axes is dropped.
	/// </summary>
	public const double MinimumSlotSpanFraction = 0.5;

	/// <summary>Removes paths that are too short or narrow for the tool's full slot diameter, returning the count removed.</summary>
	public static int Apply(ClearingToolpath toolpath)
	{
		ArgumentNullException.ThrowIfNull(toolpath);
		double minimumSpan = toolpath.EffectiveToolDiameter * MinimumSlotSpanFraction;
		// A NaN, zero or negative span leaves the toolpath untouched and reports zero removals.
		if (!double.IsFinite(minimumSpan) || minimumSpan <= 0) return 0;

		int removed = 0;
		foreach (ClearingZoneToolpath zone in toolpath.Zones)
		{
			removed += zone.ClearingPasses.RemoveAll(contour => GetMaximumSpan(contour) < minimumSpan);
			removed += zone.ResidualPasses.RemoveAll(contour => GetMaximumSpan(contour) < minimumSpan);
		}
		// A zone is removed only when all three lists are empty, so zones holding master contours
		// survive even with no clearing passes left.
		toolpath.Zones.RemoveAll(zone => zone.MasterContours.Count == 0 && zone.ClearingPasses.Count == 0 && zone.ResidualPasses.Count == 0);
		return removed;
	}

	/// <summary>
	/// Returns the longer side of the axis-aligned bounding box. For example, points (0,0) and
	/// (4,1) give max(4, 1) = 4. An empty path gives 0 and is therefore always filtered out.
	/// </summary>
	private static double GetMaximumSpan(ToolpathContour contour)
	{
		if (contour.Path.Count == 0) return 0;
		double minX = contour.Path.Min(point => point.Item1), maxX = contour.Path.Max(point => point.Item1);
		double minY = contour.Path.Min(point => point.Item2), maxY = contour.Path.Max(point => point.Item2);
		return Math.Max(maxX - minX, maxY - minY);
	}
}

public sealed record ClearingMultiToolStageDefinition(
	ClearingMultiToolStageKind Kind,
	Tool Tool,
	double EffectiveToolDiameter);

public sealed class ClearingMultiToolStage
{
	public required ClearingMultiToolStageKind Kind { get; init; }
	public required Tool Tool { get; init; }
	public required ClearingToolpath Toolpath { get; init; }
	public double EffectiveToolDiameter => Toolpath.EffectiveToolDiameter;
	public double StockBeforeMm2 { get; init; }
	public double StockRemovedMm2 { get; init; }
	public double StockAfterMm2 { get; init; }
	public ClearingStayDownBuildResult StayDownResult { get; internal set; } = null!;
	public ClearingToolpathValidationResult SafetyValidation { get; internal set; } = null!;
}

public static class ClearingMultiToolStageBuilder
{
	/// <summary>
	/// Compared with Clipper.Area of integer paths, so it is expressed in the squared units of
	/// those paths.
	/// </summary>
	private const double AreaTolerance = 1.0;
	/// <summary>
	/// Guards the shrink loop against running without end if the area keeps falling by more than
	/// the tolerance.
	/// </summary>
	private const int MaximumShrinkPasses = 100_000;

	public static ClearingToolpath Build(
		IReadOnlyList<FendaTor.Regions.ClearingRegionBuilder.ClearingRegion> clearingRegions,
		PathsD targetStock,
		ClearingMultiToolStageDefinition stage,
		double cutDepth,
		double overlapPercentage)
	{
		ArgumentNullException.ThrowIfNull(clearingRegions);
		ArgumentNullException.ThrowIfNull(targetStock);
		ArgumentNullException.ThrowIfNull(stage);
		if (!double.IsFinite(cutDepth) || cutDepth < 0) throw new ArgumentOutOfRangeException(nameof(cutDepth));
		if (!double.IsFinite(overlapPercentage) || overlapPercentage < 0 || overlapPercentage >= 1) throw new ArgumentOutOfRangeException(nameof(overlapPercentage), "Overlap must be expressed as a fraction from 0.0 up to, but not including, 1.0.");

		double diameter = stage.EffectiveToolDiameter;
		double radius = diameter / 2.0;
		// With a 10 mm diameter and an overlap of 0.4, the step-over is 10 × 0.6 = 6 mm.
		double stepOver = diameter * (1.0 - overlapPercentage);
		if (diameter <= 0 || stepOver <= 0) throw new InvalidOperationException("Clearing tool diameter and step-over must be positive.");

		Paths64 targetStock64 = ClearingToolpathValidator.Normalize(ClearingToolpathValidator.ToPaths64(targetStock));
		var toolpath = new ClearingToolpath
		{
			ToolId = stage.Tool.ToolId,
			CutDepth = cutDepth,
			EffectiveToolDiameter = diameter,
			PassOverlap = overlapPercentage,
			StepOver = stepOver,
		};

		foreach (var region in clearingRegions.OrderBy(static region => region.SortIndex))
		{
			Paths64 clearing = ClearingToolpathValidator.ToPaths64([region]);
			// Regions with no target stock are skipped without being marked unreachable.
			Paths64 clearStockOnly = ClearingToolpathValidator.Intersection(clearing, targetStock64);
			if (clearStockOnly.Count == 0) continue;
			// Shrinking the region by the tool radius leaves the area where the tool center can
			// sit without the tool crossing the region edge. If nothing is left, the tool is too
			// large for the region.
			Paths64 machinableClearingArea = ClearingToolpathValidator.OffsetPolygons(clearing, -radius);
			if (machinableClearingArea.Count == 0)
			{
				toolpath.UnreachableRegions.Add(region);
				continue;
			}
			// Growing the stock by the radius marks every center position at which the tool
			// touches stock. Intersecting this with the machinable area keeps only useful center
			// positions.
			Paths64 toolCenterStock = ClearingToolpathValidator.OffsetPolygons(clearStockOnly, radius);
			Paths64 initialToolCenterArea = ClearingToolpathValidator.Intersection(machinableClearingArea, toolCenterStock);
			if (initialToolCenterArea.Count == 0)
			{
				toolpath.UnreachableRegions.Add(region);
				continue;
			}

			var zone = new ClearingZoneToolpath { SortIndex = region.SortIndex, SourceRegion = region };
			AppendFilledCenterPaths(initialToolCenterArea, stepOver, diameter, zone.ClearingPasses);
			// Zones with no contours at all, for example because every path had fewer than 3
			// points, are dropped.
			if (zone.ClearingPasses.Count > 0) toolpath.Zones.Add(zone);
		}

		// Path order is optimized once, after every zone has been built.
		ClearingPathOrderOptimizer.Optimize(toolpath);
		return toolpath;
	}

	private static void AppendFilledCenterPaths(Paths64 initialToolCenterArea, double stepOver, double toolDiameter, ICollection<ToolpathContour> destination)
	{
		// The outer boundary of the center area is emitted first, and the inward passes follow it.
		AppendContours(initialToolCenterArea, toolDiameter, destination);
		double previousArea = AbsoluteArea(initialToolCenterArea);
		for (int pass = 1; pass <= MaximumShrinkPasses; pass++)
		{
			// Each pass offsets the original area by pass × stepOver rather than shrinking the
			// previous result. With a step-over of 6, the offsets are -6, -12, -18 and so on.
			Paths64 next = ClearingToolpathValidator.OffsetPolygons(initialToolCenterArea, -(pass * stepOver));
			if (next.Count == 0) return;
			double nextArea = AbsoluteArea(next);
			// Stops when a pass shrinks the area by less than AreaTolerance, which prevents
			// near-duplicate contours from being appended.
			if (nextArea >= previousArea - AreaTolerance) return;
			AppendContours(next, toolDiameter, destination);
			previousArea = nextArea;
		}
		// Reached only after MaximumShrinkPasses offsets that each still lost more than the
		// tolerance.
		throw new InvalidOperationException("Multi-tool clearing stage exceeded the maximum number of shrink passes.");
	}

	private static void AppendContours(Paths64 paths, double toolDiameter, ICollection<ToolpathContour> destination)
	{
		foreach (PathD path in ClearingToolpathValidator.ToPathsD(paths))
		{
			// Paths with fewer than 3 points cannot enclose an area and are skipped.
			if (path.Count < 3) continue;
			var contour = new ToolpathContour { ToolDiameter = toolDiameter };
			foreach (PointD point in path) contour.Path.Add((point.x, point.y));
			// Repeating the first point closes the contour, so the last segment returns to the
			// start.
			contour.Path.Add(contour.Path[0]);
			destination.Add(contour);
		}
	}

	/// <summary>
	/// Takes the magnitude of the summed signed areas, so the result does not depend on the winding
	/// direction of the outer boundaries.
	/// </summary>
	private static double AbsoluteArea(Paths64 paths) => Math.Abs(paths.Sum(Clipper.Area));
}
