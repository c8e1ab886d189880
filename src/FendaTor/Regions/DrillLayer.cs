/*
 * Collects drill holes from a board model and groups them into one DrillRegion per exact diameter,
 * smallest first. DrillHole is an immutable position, diameter and source tag, and DrillRegion
 * pairs a diameter with a non-empty list of holes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FendaTor.Geometry;
using FendaTor.ViewModel;

namespace FendaTor.Regions
{
    public sealed class DrillRegion
    {
        public double NominalDiameter { get; }
        public IReadOnlyList<DrillHole> Holes { get; }

        public DrillRegion(double nominalDiameter, IReadOnlyList<DrillHole> holes)
        {
            // An empty region is rejected. BuildByExactDiameter never creates one, since each of
            // its groups holds at least one hole.
            if (holes == null || holes.Count == 0)
                throw new ArgumentException("DrillRegion must contain at least one hole.");

            NominalDiameter = nominalDiameter;
            Holes = holes;
        }
    }

    public readonly struct DrillHole
    {
        public double X { get; }
        public double Y { get; }
        public double Diameter { get; }
        public string Source { get; }

        public DrillHole(double x, double y, double diameter, string source = "")
        {
            X = x;
            Y = y;
            Diameter = diameter;
            Source = source;
        }
    }

    public static class DrillRegionBuilder
    {
        /// <summary>
        /// Collects every hole with a positive diameter from pads, vias, imported plated holes and
        /// mechanical holes. Pads that share a centre and a drill (a Gerber hole's front and back
        /// pads) give one hole; other holes that share a position are kept as duplicates.
        /// </summary>
        public static List<DrillRegion> BuildByExactDiameter(BoardViewModel model)
        {
            if (model == null)
                throw new ArgumentNullException(nameof(model));

            var holes = new List<DrillHole>();
            var padHoles = new HashSet<(double X, double Y, double Drill)>();

            foreach (var p in model.Pads)
            {
                // HashSet.Add returns false for a centre and drill already seen, so a repeated pad
                // is skipped. Pads without a positive drill are skipped before they reach the set.
                // Matching uses exact double equality.
                if (p.Drill <= 0.0 || !padHoles.Add((p.X, p.Y, p.Drill)))
                    continue;

                holes.Add(new DrillHole(p.X, p.Y, p.Drill, "Pad"));
            }

            foreach (var v in model.Vias)
            {
                if (v.Drill <= 0.0)
                    continue;

                holes.Add(new DrillHole(v.X, v.Y, v.Drill, "Via"));
            }

            foreach (var h in model.ImportedPthDrillHoles)
            {
                if (h.Diameter <= 0.0)
                    continue;

                // Imported and mechanical holes keep their own Source and are not checked against
                // pad or via holes.
                holes.Add(h);
            }

            foreach (var h in model.MechanicalDrillHoles)
            {
                if (h.Diameter <= 0.0)
                    continue;

                holes.Add(h);
            }

            if (holes.Count == 0)
                return new List<DrillRegion>();

            // Grouping uses exact double equality, so 0.8 and 0.8000001 form separate regions.
            // Example: diameters 0.3, 1.0 and 0.3 give a 0.3 region with two holes, then a 1.0
            // region with one.
            var groups = holes
                .GroupBy(h => h.Diameter)
                .OrderBy(g => g.Key);

            var output = new List<DrillRegion>();

            foreach (var g in groups)
            {
                // Within one diameter, holes are ordered by Y and then by X.
                var orderedHoles = g
                    .OrderBy(h => h.Y)
                    .ThenBy(h => h.X)
                    .ToList();

                output.Add(new DrillRegion(g.Key, orderedHoles));
            }

            return output;
        }
    }
}
