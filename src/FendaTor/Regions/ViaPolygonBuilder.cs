/*
 * Approximates a via as a 24-point circle of diameter Size centred on the via, or returns null
 * when the radius is not positive.
 */
using System.Numerics;
using FendaTor.Geometry;

namespace FendaTor.Regions;

public class ViaPolygonBuilder
{
    public static List<(double X, double Y)>? BuildViaOutline(Via v)
    {
        double radius = v.Size / 2;
        if (radius <= 0) return null;

        var pts = new List<(double X, double Y)>(24);

        for (int i = 0; i < 24; i++)
        {
            double angle = i * 2 * Math.PI / 24;

            pts.Add((v.X + radius * Math.Cos(angle), v.Y + radius * Math.Sin(angle)));
        }
        return pts;
    }
}
