/*
 * Collects diagnostics during a board import: counts of edge shapes and track segments, bounding
 * boxes of points before and after the view transform, and free-text notes. Callers feed it
 * through the increment, AddRawPoint, AddViewPoint and Note methods, and BuildReport turns the
 * current state into plain text at any time. It also declares BoardOutlineException, which carries
 * only a message.
 */
using System.Globalization;
using System.Text;

namespace FendaTor.ErrorHandling {
    public class BoardOutlineException : Exception {
        public BoardOutlineException(string message) : base(message) { }
    }

    public sealed class ImportDebugInfo {
        // Edge.Cuts counts
        public int EdgeLines { get; private set; }
        public int EdgeArcs { get; private set; }
        public int EdgeRects { get; private set; }
        public int EdgePolys { get; private set; }
        public int EdgeCurves { get; private set; }
        public int EdgeCircles { get; private set; }

        public int TrackSegments { get; private set; }
        public int TrackArcSegments { get; private set; }

        // RAW bounds (all coordinates after parse, before transform)
        public double RawMinX { get; private set; } = double.MaxValue;
        public double RawMinY { get; private set; } = double.MaxValue;
        public double RawMaxX { get; private set; } = double.MinValue;
        public double RawMaxY { get; private set; } = double.MinValue;

        // View bounds (all coordinates after transform, what the renderer uses)
        public double ViewMinX { get; private set; } = double.MaxValue;
        public double ViewMinY { get; private set; } = double.MaxValue;
        public double ViewMaxX { get; private set; } = double.MinValue;
        public double ViewMaxY { get; private set; } = double.MinValue;
        /// <summary>
        /// Only view bounds have this flag; raw bounds have none, so the report always prints them.
        /// </summary>
        public bool HasViewBounds { get; private set; } = false;

        private readonly List<string> _notes = new();

        /// <summary>
        /// Notes keep insertion order and allow duplicates.
        /// </summary>
        public void Note(string message) => _notes.Add(message);

        /// <summary>
        /// Minimums start at double.MaxValue and maximums at double.MinValue (the most negative
        /// double), so the first point sets both ends. Each axis updates on its own, so the box can
        /// mix points: (0,10) then (4,2) gives X [0,4] and Y [2,10]. With no points the report
        /// prints the sentinels.
        /// </summary>
        public void AddRawPoint(double x, double y) {
            if (x < RawMinX) RawMinX = x;
            if (x > RawMaxX) RawMaxX = x;
            if (y < RawMinY) RawMinY = y;
            if (y > RawMaxY) RawMaxY = y;
        }

        public void AddViewPoint(double x, double y) {
            // The flag is set before the comparisons, so any single view point makes the view
            // section appear in the report.
            HasViewBounds = true;
            if (x < ViewMinX) ViewMinX = x;
            if (x > ViewMaxX) ViewMaxX = x;
            if (y < ViewMinY) ViewMinY = y;
            if (y > ViewMaxY) ViewMaxY = y;
        }

        public void IncEdgeLine() => EdgeLines++;
        public void IncEdgeArc() => EdgeArcs++;
        public void IncEdgeCurve() => EdgeCurves++;
        public void IncEdgeCircle() => EdgeCircles++;

        public void IncTrackSeg() => TrackSegments++;
        public void IncTrackArc() => TrackArcSegments++;

        /// <summary>
        /// Builds a fixed-layout text block: edge counts, track counts, raw bounds, then the
        /// optional view and note sections.
        /// </summary>
        public string BuildReport() {
            var sb = new StringBuilder();

            sb.AppendLine("========== IMPORT INFO ==========");
            sb.AppendLine("Edge.Cuts:");
            sb.AppendLine($"  Lines     : {EdgeLines}");
            sb.AppendLine($"  Arcs      : {EdgeArcs}");
            sb.AppendLine($"  Curves    : {EdgeCurves}");
            sb.AppendLine($"  Circles   : {EdgeCircles}");

            sb.AppendLine();
            sb.AppendLine("Tracks:");
            sb.AppendLine($"  Segments  : {TrackSegments}");
            sb.AppendLine($"  ArcSegs   : {TrackArcSegments}");

            sb.AppendLine();
            sb.AppendLine("Bounds (RAW parsed):");
            // Invariant culture keeps the decimal point as '.', so 12.5 prints as "12.5" under
            // every locale.
            sb.AppendLine($"  X: [{RawMinX.ToString(CultureInfo.InvariantCulture)}, {RawMaxX.ToString(CultureInfo.InvariantCulture)}]");
            sb.AppendLine($"  Y: [{RawMinY.ToString(CultureInfo.InvariantCulture)}, {RawMaxY.ToString(CultureInfo.InvariantCulture)}]");

            // The view section is left out entirely until AddViewPoint has been called.
            if (HasViewBounds) {
                sb.AppendLine();
                sb.AppendLine("Bounds (VIEW / transformed):");
                sb.AppendLine($"  X: [{ViewMinX.ToString(CultureInfo.InvariantCulture)}, {ViewMaxX.ToString(CultureInfo.InvariantCulture)}]");
                sb.AppendLine($"  Y: [{ViewMinY.ToString(CultureInfo.InvariantCulture)}, {ViewMaxY.ToString(CultureInfo.InvariantCulture)}]");
            }

            // The notes section appears only when at least one note exists.
            if (_notes.Count > 0) {
                sb.AppendLine();
                sb.AppendLine("Notes:");
                foreach (var n in _notes)
                    sb.AppendLine("  - " + n);
            }

            // The closing rule is always written, so a report with no notes or view bounds still
            // ends with it.
            sb.AppendLine("================================");
            return sb.ToString();
        }
    }
}
