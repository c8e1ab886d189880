/*
 * Carries the result of an edge cut: closed loops, with the outer one flagged, along with gaps and
 * the tool diameter. OffsetPath returns the first loop flagged as outer, or a new empty list when
 * none is flagged.
 */
using System.Collections.Generic;
using System.Linq;
using FendaTor.Cam.Manufacturing;

namespace FendaTor.Cam.Toolpaths
{
    public sealed class EdgeCutToolpath : IManufacturingToolpath
    {
        public IReadOnlyList<EdgeCutLoop> Loops { get; }

        /// <summary>
        /// Backwards-compatible accessor for the (single) outer contour.
        /// New code should iterate <see cref="Loops"/> which can contain holes/cutouts too.
        /// </summary>
        public IReadOnlyList<(double X, double Y)> OffsetPath =>
            Loops.FirstOrDefault(l => l.IsOuter)?.Path ?? new List<(double X, double Y)>();

        public IReadOnlyList<EdgeGap> Gaps { get; }

        public double ToolDiameter { get; }

        public JobType JobType => JobType.EdgeCut;

        /// <summary>
        /// The lists are stored as passed, not copied, so later changes to them show through Loops
        /// and Gaps.
        /// </summary>
        public EdgeCutToolpath(List<EdgeCutLoop> loops, List<EdgeGap> gaps, double toolDiameter)
        {
            Loops = loops;
            Gaps = gaps;
            ToolDiameter = toolDiameter;
        }
    }

    public sealed class EdgeCutLoop
    {
        public IReadOnlyList<(double X, double Y)> Path { get; }
        public bool IsOuter { get; }

        /// <summary>
        /// IsOuter decides which loop OffsetPath returns.
        /// </summary>
        public EdgeCutLoop(List<(double X, double Y)> path, bool isOuter)
        {
            Path = path;
            IsOuter = isOuter;
        }
    }

    public sealed class EdgeGap
    {
        public double CenterDistance { get; }
        public double Width { get; }

        /// <summary>
        /// Both values are stored exactly as given.
        /// </summary>
        public EdgeGap(double centerDistance, double width)
        {
            CenterDistance = centerDistance;
            Width = width;
        }
    }
}
