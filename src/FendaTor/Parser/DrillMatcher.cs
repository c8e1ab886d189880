using FendaTor.ErrorHandling;
using FendaTor.Geometry;
using FendaTor.Regions;

namespace FendaTor.Parser
{
    /// <summary>
    /// Assigns plated drill diameters to pads whose centres lie within MatchEpsilonMm of a pending
    /// hit. Matched hits are consumed (removed from PendingPthDrillHits), so a hole is drilled
    /// through its pads only; hits without a pad stay pending and are drilled as they are.
    /// </summary>
    public static class DrillMatcher
    {
        /// Epsilon for matching drill with pad
        private const double MatchEpsilonMm = 0.025;

        /// <summary>
        /// Applies PTH drill holes to matching pads
        /// </summary>
        /// <param name="result">The Gerber import result</param>
        /// <param name="info">Debug information</param>
        public static void ApplyPthDrills(GerberImportResult result, ImportDebugInfo info)
        {
            // Nothing to apply when no plated hits were collected.
            if (result.PendingPthDrillHits.Count == 0)
                return;

            // These counters are only kept locally and are not reported anywhere here.
            int matchedHoles = 0;
            int appliedToPads = 0;
            int unmatchedHoles = 0;

            foreach (var hole in result.PendingPthDrillHits.ToList())
            {
                int matchesThisHole = 0;

                // Match with pads
                foreach (var pad in result.Pads)
                {
                    // One hole may set the drill on several pads that share a centre; a later hole
                    // at the same spot overwrites it.
                    if (!IsSameCenter(pad.X, pad.Y, hole.X, hole.Y))
                        continue;

                    pad.Drill = hole.Diameter;
                    matchesThisHole++;
                    appliedToPads++;
                }

                if (matchesThisHole > 0)
                {
                    matchedHoles++;
                    result.PendingPthDrillHits.Remove(hole);
                }
                else
                    unmatchedHoles++;
            }
        }

        /// <summary>
        /// Checks if two points are within epsilon distance
        /// </summary>
        private static bool IsSameCenter(double ax, double ay, double bx, double by)
        {
            double dx = ax - bx;
            double dy = ay - by;
            // Compares squared distances to avoid a square root; 0.025 mm gives a threshold of
            // 0.000625.
            return (dx * dx + dy * dy) <= (MatchEpsilonMm * MatchEpsilonMm);
        }
    }
}
