/*
 * Chooses a drill for a hole size. It keeps only Drill-type tools and returns null if none remain.
 * It then tries a match within tolerance, then the smallest larger drill, then the drill nearest
 * in size.
 */
using FendaTor.Cam.Tools;

namespace FendaTor.Cam.Manufacturing;

public static class ExcellonToolResolver
{
    public static Tool? MatchClosestDrill(
        double holeDiameter,
        IEnumerable<Tool> tools,
        double tolerance = 0.01)
    {
        var drills = tools.Where(t => t.Type == ToolType.Drill).ToList();
        if (drills.Count == 0) return null;

        // Exact match first
        var exact = drills.FirstOrDefault(t => Math.Abs(t.MillDiameter - holeDiameter) <= tolerance);
        if (exact != null) return exact;

        // Then nearest larger
        var larger = drills
            .Where(t => t.MillDiameter > holeDiameter)
            .OrderBy(t => t.MillDiameter)
            .FirstOrDefault();
        if (larger != null) return larger;

        // Fallback: nearest overall
        return drills
            .OrderBy(t => Math.Abs(t.MillDiameter - holeDiameter))
            .First();
    }
}
