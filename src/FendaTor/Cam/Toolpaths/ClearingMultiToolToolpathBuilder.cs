/*
 * Validates the tools for multi-tool clearing and builds the clearing stages from largest to
 * smallest effective diameter, tracking stock as polygon sets. CreateStageDefinitions checks that
 * each tool is distinct and that the diameters are strictly ordered. BuildRoughingStages builds
 * Bulk and then the optional Rest stage. Each of these is built against the stock left by the
 * previous stage, has slot filtering and stay-down links applied, and has its area subtracted.
 * BuildPlan reruns roughing and subtracts the supplied Master pass from what remains. It then
 * drops narrow stock, builds a detail pass over the rest, and merges that pass with the Master
 * pass into one final stage.
 */
using Clipper2Lib;

using FendaTor.Cam.Tools;
using FendaTor.Cam.Validation;

using FendaTor.Regions;
using static FendaTor.Regions.ClearingRegionBuilder;

namespace FendaTor.Cam.Toolpaths;

/// <summary>
/// Orders Bulk / Rest / Master / Detail clearing stages from largest to smallest effective diameter.
/// </summary>
public static class ClearingMultiToolToolpathBuilder
{
	/// <summary>
	/// Tolerance in millimetres for diameter comparisons: one diameter counts as larger only if it
	/// exceeds the other by more than this, so near-equal diameters are rejected.
	/// </summary>
	private const double DiameterToleranceMm = 0.000001;

	/// <summary>
	/// Creates the user-selected clearing stages ordered from largest to smallest diameter.
	/// </summary>
	/// <param name="masterTool">Required master/detail tool.</param>
	/// <param name="bulkTool">Required bulk tool.</param>
	/// <param name="restTool">Optional rest tool.</param>
	/// <param name="cutDepth">Configured cut depth.</param>
	public static IReadOnlyList<ClearingMultiToolStageDefinition> CreateStageDefinitions(
		Tool masterTool,
		Tool bulkTool,
		Tool? restTool,
		double cutDepth)
	{
		ArgumentNullException.ThrowIfNull(masterTool);
		ArgumentNullException.ThrowIfNull(bulkTool);

		// NaN, infinite and negative depths throw; a depth of zero is accepted.
		if (!double.IsFinite(cutDepth) || cutDepth < 0)
		{
			throw new ArgumentOutOfRangeException(nameof(cutDepth));
		}

		// Identity is checked before any diameter, so tools sharing a ToolId throw even when their
		// geometry differs.
		EnsureUniqueTools(masterTool, bulkTool, restTool);

		double masterDiameter = EffectiveDiameter(masterTool, cutDepth);
		double bulkDiameter = EffectiveDiameter(bulkTool, cutDepth);

		// For example, with a master of 3.0 and a bulk of 3.0000005, the check 3.0000005 <=
		// 3.000001 holds and this throws.
		if (bulkDiameter <= masterDiameter + DiameterToleranceMm)
		{
			throw new InvalidOperationException(
				"Bulk clearing must use a larger effective diameter than the Master / Detail tool.");
		}

		// Bulk is always added first and MasterDetail always last, which BuildRoughingStages
		// relies on when indexing [0] and BuildPlan relies on when indexing [^1].
		var stages = new List<ClearingMultiToolStageDefinition>
		{
			new(ClearingMultiToolStageKind.Bulk, bulkTool, bulkDiameter)
		};

		if (restTool is not null)
		{
			double restDiameter = EffectiveDiameter(restTool, cutDepth);

			// Rest must fall strictly between the other two diameters with tolerance on both
			// sides. With a bulk of 6 and a master of 2, a rest of 4 passes, while 5.9999995 or
			// 2.0000005 throws.
			if (restDiameter >= bulkDiameter - DiameterToleranceMm ||
			    restDiameter <= masterDiameter + DiameterToleranceMm)
			{
				throw new InvalidOperationException(
					"Rest clearing effective diameter must be smaller than Bulk and larger than Master / Detail.");
			}

			stages.Add(new ClearingMultiToolStageDefinition(
				ClearingMultiToolStageKind.Rest,
				restTool,
				restDiameter));
		}

		stages.Add(new ClearingMultiToolStageDefinition(
			ClearingMultiToolStageKind.MasterDetail,
			masterTool,
			masterDiameter));

		return stages;
	}

	/// <summary>
	/// Calculates Bulk and optional Rest clearing stages from the areas uncovered by the supplied Master pass.
	/// </summary>
	public static ClearingMultiToolRoughingResult BuildRoughingStages(
		IReadOnlyList<ClearingRegion> clearingRegions,
		Tool masterTool,
		Tool bulkTool,
		Tool? restTool,
		double cutDepth,
		double overlapPercentage,
		ClearingToolpath masterPassToolpath)
	{
		ArgumentNullException.ThrowIfNull(clearingRegions);
		ArgumentNullException.ThrowIfNull(masterPassToolpath);

		IReadOnlyList<ClearingMultiToolStageDefinition> definitions =
			CreateStageDefinitions(masterTool, bulkTool, restTool, cutDepth);

		// Stock starts as the full clearing regions; each later stage is built and subtracted
		// against only what the previous stage left.
		PathsD currentStock = ClearingMultiToolRemainingStockCalculator.CreateInitialStock(clearingRegions);

		ClearingMultiToolStageDefinition bulkDefinition = definitions[0];
		ClearingToolpath bulkToolpath = ClearingMultiToolStageBuilder.Build(
			clearingRegions,
			currentStock,
			bulkDefinition,
			cutDepth,
			overlapPercentage);
		// The slot filter and stay-down linking run before the subtraction, so the removed stock
		// is computed from the toolpath as they leave it.
		ClearingMultiToolSlotPathFilter.Apply(bulkToolpath);

		ClearingStayDownBuildResult bulkStayDown = ClearingStayDownLinkBuilder.Apply(bulkToolpath);

		ClearingMultiToolStockResult afterBulk = ClearingMultiToolRemainingStockCalculator.SubtractStage(
			currentStock,
			bulkToolpath);

		// RemainingForMaster holds the stock left after Bulk for now, and is overwritten below
		// when a Rest stage runs.
		var roughing = new ClearingMultiToolRoughingResult
		{
			Regions = clearingRegions,
			MasterPassToolpath = masterPassToolpath,
			BulkRemovedStock = afterBulk.RemovedStock,
			RemainingForMaster = afterBulk.RemainingStock
		};

		roughing.Stages.Add(CreateStage(bulkDefinition, bulkToolpath, afterBulk, bulkStayDown));

		ClearingMultiToolStageDefinition? restDefinition = definitions.FirstOrDefault(
			definition => definition.Kind == ClearingMultiToolStageKind.Rest);

		if (restDefinition is not null)
		{
			// Rest is built against the stock left after Bulk, not the original stock, so it only
			// targets what Bulk could not reach.
			ClearingToolpath restToolpath = ClearingMultiToolStageBuilder.Build(
				clearingRegions,
				afterBulk.RemainingStock,
				restDefinition,
				cutDepth,
				overlapPercentage);
			ClearingMultiToolSlotPathFilter.Apply(restToolpath);

			ClearingStayDownBuildResult restStayDown = ClearingStayDownLinkBuilder.Apply(restToolpath);

			ClearingMultiToolStockResult afterRest = ClearingMultiToolRemainingStockCalculator.SubtractStage(
				afterBulk.RemainingStock,
				restToolpath);

			roughing.RestRemovedStock = afterRest.RemovedStock;
			roughing.RemainingForMaster = afterRest.RemainingStock;

			roughing.Stages.Add(CreateStage(restDefinition, restToolpath, afterRest, restStayDown));
		}

		return roughing;
	}

	/// <summary>
	/// Calculates the complete Bulk / optional Rest / Master / Detail plan from largest to smallest diameter.
	/// </summary>
	public static ClearingMultiToolPlan BuildPlan(
		IReadOnlyList<ClearingRegion> clearingRegions,
		Tool masterTool,
		Tool bulkTool,
		Tool? restTool,
		double cutDepth,
		double overlapPercentage,
		ClearingToolpath masterPassToolpath)
	{
		ClearingMultiToolRoughingResult roughing = BuildRoughingStages(
			clearingRegions,
			masterTool,
			bulkTool,
			restTool,
			cutDepth,
			overlapPercentage,
			masterPassToolpath);

		// Definitions are recomputed from the same inputs, repeating the validation; the last
		// entry is always the MasterDetail definition.
		IReadOnlyList<ClearingMultiToolStageDefinition> definitions =
			CreateStageDefinitions(masterTool, bulkTool, restTool, cutDepth);

		ClearingMultiToolStageDefinition masterDetailDefinition = definitions[^1];

		// The supplied Master pass is subtracted from the roughing remainder to find what detail
		// work still has to cut. Narrow parts of that stock are split off as ignored, and only the
		// machinable part reaches the stage builder.
		ClearingMultiToolStockThicknessFilterResult detailStockFilter =
			ClearingMultiToolDetailPathFilter.FilterNarrowStock(
				ClearingMultiToolRemainingStockCalculator.SubtractStage(
						roughing.RemainingForMaster,
						masterPassToolpath)
					.RemainingStock);

		ClearingToolpath masterDetailToolpath = ClearingMultiToolStageBuilder.Build(
			clearingRegions,
			detailStockFilter.MachinableStock,
			masterDetailDefinition,
			cutDepth,
			overlapPercentage);

		ClearingMultiToolDetailFilterResult detailFilter =
			ClearingMultiToolDetailPathFilter.Apply(masterDetailToolpath);
		detailFilter.IgnoredNarrowStock = detailStockFilter.IgnoredStock;

		ClearingToolpath combinedMasterDetail = CombineMasterAndDetail(masterPassToolpath, masterDetailToolpath);
		ClearingStayDownBuildResult stayDown = ClearingStayDownLinkBuilder.Apply(combinedMasterDetail);

		// The subtraction uses the combined toolpath, so the Master stage's removed stock counts
		// both the Master pass and the detail passes.
		ClearingMultiToolStockResult masterStock =
			ClearingMultiToolRemainingStockCalculator.SubtractStage(
				roughing.RemainingForMaster,
				combinedMasterDetail);

		// The ignored area is computed only after the final subtraction, from the stock that truly
		// remains.
		detailFilter.IgnoredStockMm2 = ClearingMultiToolDetailPathFilter.CalculateIgnoredStockMm2(
			masterStock.RemainingStock,
			detailFilter);

		var plan = new ClearingMultiToolPlan
		{
			Regions = clearingRegions,
			BulkRemovedStock = roughing.BulkRemovedStock,
			RestRemovedStock = roughing.RestRemovedStock,
			MasterRemovedStock = masterStock.RemovedStock,
			RemainingStock = masterStock.RemainingStock,
			DetailFilter = detailFilter
		};

		plan.Stages.AddRange(roughing.Stages);
		plan.Stages.Add(CreateStage(masterDetailDefinition, combinedMasterDetail, masterStock, stayDown));

		return plan;
	}

	/// <summary>
	/// Merges zones by SortIndex while taking tool settings from the Master pass. The Master side
	/// contributes only MasterContours, and the detail side contributes ClearingPasses and
	/// ResidualPasses. For example, master zones {0,2} and detail zones {1,2} give combined zones
	/// 0, 1 and 2.
	/// </summary>
	private static ClearingToolpath CombineMasterAndDetail(ClearingToolpath masterPass, ClearingToolpath detail)
	{
		var combined = new ClearingToolpath
		{
			ToolId = masterPass.ToolId,
			CutDepth = masterPass.CutDepth,
			EffectiveToolDiameter = masterPass.EffectiveToolDiameter,
			PassOverlap = masterPass.PassOverlap,
			StepOver = masterPass.StepOver
		};

		foreach (int sortIndex in masterPass.Zones
			.Select(zone => zone.SortIndex)
			.Concat(detail.Zones.Select(zone => zone.SortIndex))
			.Distinct()
			.OrderBy(index => index))
		{
			ClearingZoneToolpath? masterZone = masterPass.Zones.FirstOrDefault(zone => zone.SortIndex == sortIndex);
			ClearingZoneToolpath? detailZone = detail.Zones.FirstOrDefault(zone => zone.SortIndex == sortIndex);
			// Each sortIndex comes from the union of both zone lists, so at least one of the two
			// lookups finds a zone. The Master zone's SourceRegion wins when both exist.
			ClearingZoneToolpath source = masterZone ?? detailZone!;
			var zone = new ClearingZoneToolpath
			{
				SortIndex = sortIndex,
				SourceRegion = source.SourceRegion
			};

			if (masterZone is not null)
			{
				zone.MasterContours.AddRange(masterZone.MasterContours);
			}

			if (detailZone is not null)
			{
				zone.ClearingPasses.AddRange(detailZone.ClearingPasses);
				zone.ResidualPasses.AddRange(detailZone.ResidualPasses);
			}

			combined.Zones.Add(zone);
		}

		combined.UnreachableRegions.AddRange(masterPass.UnreachableRegions
			.Concat(detail.UnreachableRegions)
			.Distinct());

		// The merged contours are reordered once more, because the two sources were ordered
		// independently.
		ClearingPathOrderOptimizer.Optimize(combined);
		return combined;
	}

	private static ClearingMultiToolStage CreateStage(
		ClearingMultiToolStageDefinition definition,
		ClearingToolpath toolpath,
		ClearingMultiToolStockResult stock,
		ClearingStayDownBuildResult stayDown)
	{
		return new ClearingMultiToolStage
		{
			Kind = definition.Kind,
			Tool = definition.Tool,
			Toolpath = toolpath,
			StockBeforeMm2 = stock.StockBeforeMm2,
			StockRemovedMm2 = stock.StockRemovedMm2,
			StockAfterMm2 = stock.StockAfterMm2,
			StayDownResult = stayDown
		};
	}

	private static void EnsureUniqueTools(Tool masterTool, Tool bulkTool, Tool? restTool)
	{
		// Tools are compared only by ToolId, and the optional Rest tool is checked against both of
		// the others.
		if (masterTool.ToolId == bulkTool.ToolId ||
		    (restTool is not null && (restTool.ToolId == masterTool.ToolId || restTool.ToolId == bulkTool.ToolId)))
		{
			throw new InvalidOperationException("Each Multi Tool clearing stage must use a different tool.");
		}
	}

	private static double EffectiveDiameter(Tool tool, double cutDepth)
	{
		return ToolGeometryCalculator.CalculateEffectiveCuttingDiameter(tool, cutDepth);
	}
}
