using System;
using System.Collections.Generic;
using FendaTor.Geometry;
using FendaTor.ViewModel;

namespace FendaTor.Regions
{
	/// <summary>
	/// Builds the board outline region from the ViewModel.
	/// Single responsibility: produce a polygon suitable for fast PathD creation.
	/// </summary>
	public static class BoardRegionBuilder
	{
		/// <summary>
		/// Builds all board regions from the Edge.Cuts layer.
		/// Produces multiple closed contours, sorted by area (largest first).
		/// Uses EdgeContourBuilder to properly classify primitives and group them into contours.
		/// </summary>
		public static List<BoardRegion> BuildAll(BoardViewModel model)
		{
			// Discards topology for callers that only need the outlines.
			return BuildAll(model, out _);
		}

		/// <summary>
		/// Builds all board regions from the Edge.Cuts layer and exposes unused primitives.
		/// </summary>
		public static List<BoardRegion> BuildAll(BoardViewModel model, out EdgeCutTopologyResult topology)
		{
			var result = new List<BoardRegion>();

			// ---------------------------------------------------------
			// 1. Extract structured primitives (E1)
			// ---------------------------------------------------------
			var structured = model.EdgeCuts.Cast<IEdgePrimitive>()
				.Concat(model.EdgeArcs)
				.Concat(model.EdgeCurves)
				.ToList();

			// Every primitive placed in a contour or used as a circle is recorded so the rest can
			// be reported as unused.
			var usedContourPrimitives = new List<List<IEdgePrimitive>>();

			if (structured.Count > 0)
			{
				var contours = EdgeContourBuilder.BuildAll(structured);
				usedContourPrimitives.AddRange(contours);

				foreach (var chain in contours)
				{
					if (chain == null || chain.Count == 0)
						continue;

					// A contour that flattens to fewer than 3 points yields no region but still
					// counts as used.
					var pts = PolygonizeOrderedContour(chain);

					if (pts != null && pts.Count >= 3)
					{
						EnsureClosed(pts);
						result.Add(new BoardRegion(pts));
					}
				}
			}

			// ---------------------------------------------------------
			// 2. Fallback: Gerber-based circles (E2)
			// ---------------------------------------------------------
			foreach (var c in model.EdgeCircles)
			{
				// Circles with a non-finite or non-positive radius are skipped and later reported
				// as unused.
				if (!double.IsFinite(c.Radius) || c.Radius <= 0.0)
					continue;

				usedContourPrimitives.Add(new List<IEdgePrimitive> { c });
				// 128 segments is a fixed resolution regardless of radius.
				var pts = PolygonizeCircle(c, 128);
				if (pts != null && pts.Count >= 3)
				{
					EnsureClosed(pts);
					result.Add(new BoardRegion(pts));
				}
			}

			// ---------------------------------------------------------
			// 3. Sort regions by area (largest first)
			// ---------------------------------------------------------
			if (result.Count > 1)
			{
				// Index 0 must be the largest region because the substrate builders treat it as
				// the board outline.
				result = result
					.OrderByDescending(r => CalculateArea(r.Outline))
					.ToList();
			}

			// A hash set relies on the primitives' equality; two equal primitives are both treated
			// as used.
			var usedPrimitives = usedContourPrimitives
				.SelectMany(contour => contour)
				.ToHashSet();

			var allPrimitives = structured
				.Concat(model.EdgeCircles.Cast<IEdgePrimitive>())
				.ToList();

			var unusedPrimitives = allPrimitives
				.Where(primitive => !usedPrimitives.Contains(primitive))
				.ToList();

			topology = new EdgeCutTopologyResult(
				sourcePrimitiveCount: allPrimitives.Count,
				closedContours: usedContourPrimitives,
				unconnectedPrimitives: unusedPrimitives);

			return result;
		}

		/// <summary>
		/// Builds PathD for Clipper with substrate area and holes subtracted.
		/// Uses the largest region as substrate outline, subtracts all other regions as holes.
		/// </summary>
		public static Clipper2Lib.PathsD BuildSubstrateWithHoles(List<BoardRegion> regions)
		{
			// Empty or null input yields an empty path set rather than an exception.
			if (regions == null || regions.Count == 0)
			{
				return new Clipper2Lib.PathsD();
			}

			// Largest region (index 0) is the substrate outline
			var substrate = regions[0];
			var holes = regions.Skip(1).ToList();

			// Convert substrate to PathD
			var substratePath = ConvertToClipperPath(substrate.Outline);

			// Convert holes to PathsD
			var holesPaths = new Clipper2Lib.PathsD();
			foreach (var hole in holes)
			{
				holesPaths.Add(ConvertToClipperPath(hole.Outline));
			}

			// Use Clipper Difference: substrate - holes
			var clipper = new Clipper2Lib.ClipperD();
			clipper.AddSubject(new Clipper2Lib.PathsD { substratePath });
			// Holes that extend past the substrate only remove the overlapping part.
			clipper.AddClip(holesPaths);

			var result = new Clipper2Lib.PathsD();
			// NonZero fill treats overlapping holes as one cut, whatever their winding direction.
			clipper.Execute(
				Clipper2Lib.ClipType.Difference,
				Clipper2Lib.FillRule.NonZero,
				result);

			return result;
		}

		/// <summary>
		/// Builds PathsD for Clipper with all regions (no Difference operation).
		/// Returns all regions as separate contours for proper hole detection.
		/// </summary>
		public static Clipper2Lib.PathsD BuildAllAsClipperPaths(List<BoardRegion> regions)
		{
			// No difference is applied; nesting is left to whoever consumes these paths.
			var result = new Clipper2Lib.PathsD();
			
			if (regions == null || regions.Count == 0)
			{
				return result;
			}

			foreach (var region in regions)
			{
				result.Add(ConvertToClipperPath(region.Outline));
			}

			return result;
		}

		/// <summary>
		/// Builds PathsD for Clipper from the largest region minus all other regions.
		/// This creates the PCB substrate: outer board boundary with inner holes subtracted.
		/// Uses Clipper Difference operation for proper hole handling.
		/// </summary>
		public static Clipper2Lib.PathsD BuildSubstratePolygon(List<BoardRegion> regions)
		{
			if (regions == null || regions.Count == 0)
			{
				return new Clipper2Lib.PathsD();
			}

			// Take the first region as the substrate
			var substrate = regions[0];
			
			// Convert substrate to PathD
			var substratePath = new Clipper2Lib.PathD();
			// Same conversion as ConvertToClipperPath, written out inline.
			foreach (var p in substrate.Outline)
			{
				substratePath.Add(new Clipper2Lib.PointD(p.X, p.Y));
			}

			// Convert all other regions (holes) to PathsD
			var holesPaths = new Clipper2Lib.PathsD();
			for (int i = 1; i < regions.Count; i++)
			{
				var hole = regions[i];
				var holePath = new Clipper2Lib.PathD();
				foreach (var p in hole.Outline)
				{
					holePath.Add(new Clipper2Lib.PointD(p.X, p.Y));
				}
				holesPaths.Add(holePath);
			}

			// Use Clipper Difference: substrate - holes
			var clipper = new Clipper2Lib.ClipperD();
			clipper.AddSubject(new Clipper2Lib.PathsD { substratePath });
			clipper.AddClip(holesPaths);

			var result = new Clipper2Lib.PathsD();
			clipper.Execute(
				Clipper2Lib.ClipType.Difference,
				Clipper2Lib.FillRule.NonZero,
				result);

			return result;
		}

		// ------------------------------------------------------------
		// Internal helpers
		// ------------------------------------------------------------

		private static Clipper2Lib.PathD ConvertToClipperPath(IReadOnlyList<(double X, double Y)> points)
		{
			// Capacity is presized because the point count is known.
			var path = new Clipper2Lib.PathD(points.Count);
			foreach (var p in points)
			{
				path.Add(new Clipper2Lib.PointD(p.X, p.Y));
			}
			return path;
		}
		
		/// <summary>
		/// Converts a Clipper PathD back to a list of outline points.
		/// Used after Clipper operations to reconstruct the outline.
		/// </summary>
		public static List<(double X, double Y)> ConvertFromClipperPath(Clipper2Lib.PathD path)
		{
			var result = new List<(double X, double Y)>(path.Count);
			foreach (var p in path)
			{
				result.Add((p.x, p.y));
			}
			return result;
		}


		/// <summary>
		/// Single source of truth: Edge.Cuts → closed polygon.
		/// </summary>
		public static BoardRegion Build(BoardViewModel model)
		{
			// ---------------------------------------------------------
			// 1. Extract structured primitives (E1: preferred geometry)
			//    Line / Arc / Curve are supported by EdgeContourBuilder.
			//    KiCad emits Edge.Cuts outlines almost exclusively as Lines.
			// ---------------------------------------------------------
			var structured = model.EdgeCuts.Cast<IEdgePrimitive>()
				.Concat(model.EdgeArcs)
				.Concat(model.EdgeCurves)
				.ToList();

			// Unlike BuildAll, only one contour is used and circles serve only as a fallback.
			List<(double X, double Y)> pts = null;

			if (structured.Count > 0)
			{
				// Build ordered edge chain
				var ordered = EdgeContourBuilder.Build(structured);

				if (ordered != null && ordered.Count > 0)
				{
					pts = PolygonizeOrderedContour(ordered);
				}
			}

			// ---------------------------------------------------------
			// 2. Fallback: Gerber-based circle (E2)
			//    Only used if no structured Edge.Cuts exist.
			// ---------------------------------------------------------
			if (pts == null || pts.Count < 3)
			{
				if (model.EdgeCircles.Count > 0)
				{
					// Only the first circle is used; its radius is not checked here as it is in
					// BuildAll.
					pts = PolygonizeCircle(model.EdgeCircles[0], 128);
				}
			}

			// ---------------------------------------------------------
			// 3. Ensure closed contour
			// ---------------------------------------------------------
			if (pts == null || pts.Count < 3)
			{
				// If truly nothing is available, we cannot build a region.
				return null;
			}

			// Closing happens after the fallback so both sources end with first == last.
			EnsureClosed(pts);
			return new BoardRegion(pts);
		}

		/// <summary>
		/// Converts an ordered chain of edge primitives to a polyline.
		/// Each primitive is flattened into straight segments.
		/// </summary>
		private static List<(double X, double Y)> PolygonizeOrderedContour(List<IEdgePrimitive> ordered)
		{
			var pts = new List<(double X, double Y)>();

			foreach (var prim in ordered)
			{
				List<(double X, double Y)> sub;

				switch (prim)
				{
					// Each primitive is flattened independently, and its direction is fixed
					// afterwards against the chain so far.
					case EdgeLine l:
						sub = PolygonizeLine(l);
						break;

					case EdgeArc a:
						sub = PolygonizeArc(a, 48);
						break;

					case EdgeCurve c:
						sub = PolygonizeCurve(c, 48);
						break;

					default:
						// A new IEdgePrimitive type must get a case here or it throws.
						throw new NotSupportedException(
							$"Unsupported edge primitive: {prim.GetType().Name}");
				}

				// Ensure proper chain connection: reverse the polyline if needed
				// so that it starts at the end of the previous polyline
				if (sub.Count == 0) continue;

				if (pts.Count > 0)
				{
					var lastEndpoint = pts[pts.Count - 1];
					var subFirstEndpoint = sub[0];
					var subLastEndpoint = sub[sub.Count - 1];

					// Check orientation: is gapClose smaller if we connect to start or end?
					var distToStart = Dist2(lastEndpoint, subFirstEndpoint);
					var distToEnd = Dist2(lastEndpoint, subLastEndpoint);

					// Squared distances are compared directly; on a tie the piece keeps its given
					// direction.
					if (distToEnd < distToStart)
					{
						// subLastEndpoint is closer; polyline is backwards
						sub.Reverse();
					}

					// Skip the first point if it duplicates the last
					if (NearlyEqual(pts[pts.Count - 1], sub[0], 1e-9))
						sub.RemoveAt(0);
				}

				pts.AddRange(sub);
			}

			return pts;
		}

		// ------------------------------------------------------------
		// Polygonization primitives
		// ------------------------------------------------------------

		/// <summary>
		/// Converts an EdgeLine into polygon segments.
		/// </summary>
		private static List<(double X, double Y)> PolygonizeLine(EdgeLine l)
		{
			return new List<(double, double)>
			{
				(l.X1, l.Y1),
				(l.X2, l.Y2)
			};
		}

		/// <summary>
		/// Converts an EdgeArc into a polyline using GeometryMath.FlattenArc.
		/// KiCad arcs are SXY–MXY–EXY triads.
		/// </summary>
		private static List<(double X, double Y)> PolygonizeArc(EdgeArc a, int segments)
		{
			return Utils.GeometryMath.FlattenArc(a.SX, a.SY, a.MX, a.MY, a.EX, a.EY, segments);
		}

		/// <summary>
		/// Converts an EdgeCurve into a polyline using Bezier evaluation.
		/// EdgeCurve.Points must contain 4 control points.
		/// </summary>
		private static List<(double X, double Y)> PolygonizeCurve(EdgeCurve c, int segments)
		{
			// Only the first four points are read; any extra points are ignored.
			if (c.Points == null || c.Points.Count < 4)
				throw new InvalidOperationException(
					"EdgeCurve does not contain 4 control points.");

			var p0 = c.Points[0];
			var p1 = c.Points[1];
			var p2 = c.Points[2];
			var p3 = c.Points[3];

			// BuildCubicCurve samples, but if consecutive points are identical
			// (due to rounded coordinates), they will form a degenerate edge.
			// We remove exact duplicates to prevent zero-length segments.
			var sampled = Utils.GeometryMath.BuildCubicCurve(p0, p1, p2, p3, segments);
			
			// Ensure we have a valid polyline with distinct consecutive points
			if (sampled.Count > 1)
			{
				var filtered = new List<(double X, double Y)>();
				foreach (var pt in sampled)
				{
					// Only consecutive duplicates are removed; a curve that returns to an earlier
					// point keeps it.
					if (filtered.Count == 0 || !NearlyEqual(filtered[filtered.Count - 1], pt, 1e-9))
					{
						filtered.Add(pt);
					}
				}
				return filtered;
			}
			
			return sampled;
		}

		// ------------------------------------------------------------
		// Polygonization utilities
		// ------------------------------------------------------------

		/// <summary>
		/// Converts a Gerber-based circle into a polyline.
		/// </summary>
		private static List<(double X, double Y)> PolygonizeCircle(EdgeCircle c, int segments)
		{
			var circlePts = new List<(double X, double Y)>(segments);

			for (int i = 0; i < segments; i++)
			{
				// The endpoint at 2π is not emitted, so the ring is open until EnsureClosed adds
				// the start again.
				double ang = (i * 2 * Math.PI) / segments;
				circlePts.Add(
					(c.CX + Math.Cos(ang) * c.Radius,
					 c.CY + Math.Sin(ang) * c.Radius));
			}

			return circlePts;
		}

		/// <summary>
		/// Ensures the polyline is closed (first == last).
		/// </summary>
		private static void EnsureClosed(List<(double X, double Y)> pts)
		{
			// Fewer than 3 points cannot be made into a polygon, so they are left unchanged.
			if (pts.Count < 3)
				return;

			if (!NearlyEqual(pts[0], pts[pts.Count - 1], eps: 1e-9))
				pts.Add(pts[0]);
		}

		private static bool NearlyEqual((double X, double Y) a, (double X, double Y) b, double eps = 1e-9)
		{
			// The tolerance is absolute in millimetres, not relative to coordinate size.
			return Math.Abs(a.X - b.X) < eps && Math.Abs(a.Y - b.Y) < eps;
		}

		/// <summary>
		/// Squared distance avoids a square root when only ordering is needed.
		/// </summary>
		private static double Dist2((double X, double Y) a, (double X, double Y) b)
		{
			var dx = a.X - b.X;
			var dy = a.Y - b.Y;
			return dx * dx + dy * dy;
		}
		
		/// <summary>
		/// Calculates the approximate area of a polygon using the shoelace formula.
		/// Used for sorting board regions by size.
		/// </summary>
		private static double CalculateArea(IReadOnlyList<(double X, double Y)> points)
		{
			if (points.Count < 3)
				return 0;

			double area = 0;
			for (int i = 0; i < points.Count; i++)
			{
				// The modulo wraps the last vertex back to the first; a repeated closing point
				// adds a zero term.
				int j = (i + 1) % points.Count;
				area += points[i].X * points[j].Y;
				area -= points[j].X * points[i].Y;
			}
			// The absolute value makes the result independent of winding direction; example: a 10
			// by 5 rectangle gives 50.
			return Math.Abs(area / 2.0);
		}

	}
}
