/*
 * Holds the data for an edge cut job: closed loops, each flagged as outer or not, plus gap records
 * and the tool diameter. It reports JobType.EdgeCut through IManufacturingToolpath, and all lists
 * are stored as passed.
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
        /// Returns the path of the first loop flagged IsOuter. When no loop has the flag, a new
        /// empty list is created on each read.
        /// </summary>
        public IReadOnlyList<(double X, double Y)> OffsetPath
        {
            get
            {
                // Return the OUTER profile as the main line
                return Loops.FirstOrDefault(l => l.IsOuter)?.Path
                       ?? new List<(double X, double Y)>();
            }
        }
        public IReadOnlyList<EdgeGap> Gaps { get; }
        public double ToolDiameter { get; }
        public JobType JobType => JobType.EdgeCut;

        public EdgeCutToolpath(
            List<EdgeCutLoop> loops,
            List<EdgeGap> gaps,
            double toolDiameter)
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
        public EdgeCutLoop(List<(double X, double Y)> path,bool isOuter)
        {
            Path = path;
            IsOuter = isOuter;
        }
    }

    public sealed class EdgeGap
    {
        /// <summary>
        /// Gap position and width are stored as given, with no range check.
        /// </summary>
        public double CenterDistance { get; }
        public double Width { get; }

        public EdgeGap(double centerDistance, double width)
        {
            CenterDistance = centerDistance;
            Width = width;
        }
    }
}
