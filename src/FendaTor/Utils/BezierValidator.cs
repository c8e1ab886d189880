using FendaTor.Geometry;

namespace FendaTor.Utils
{
    public static class BezierValidator
    {
        // Tolerancia pre porovnávanie doubles
        private const double EPS = 1e-6;

        // Jednoduchá vzdialenosť medzi 2 bodmi
        private static double Dist(
            (double X, double Y) a,
            (double X, double Y) b)
        {
            double dx = a.X - b.X;
            double dy = a.Y - b.Y;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        public static bool IsValidEdgeCurve(EdgeCurve curve)
        {
            // Anything other than exactly four control points is rejected.
            var p = curve.Points;
            if (p.Count != 4)
                return false;

            // 1) Kontrola nezhodných bodov (degenerácia)
            var a = p[0];
            var b = p[3];

            // Endpoints closer than EPS mean a closed or zero-length curve. The next check then
            // rejects curves whose control polygon, summed leg by leg, is shorter than EPS.
            if (Dist(a, b) < EPS)
                return false;

            // 2) Kontrola, že kontrolné body nie sú všetky totožné
            if (Dist(p[0], p[1]) + Dist(p[1], p[2]) + Dist(p[2], p[3]) < EPS)
                return false;

            return true;
        }
    }
}
