/*
 * Holds a board outline as a read-only view over the caller's list of (x, y) points.
 */
using System.Collections.Generic;
namespace FendaTor.Regions
{
    public sealed class BoardRegion
    {
        public IReadOnlyList<(double x, double y)> Outline { get; }

        public BoardRegion(List<(double x, double y)> outline)
        {
            Outline = outline;
        }
    }
}
