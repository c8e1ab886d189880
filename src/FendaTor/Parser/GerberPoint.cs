/*
 * Immutable value type holding a Gerber X/Y coordinate pair as doubles.
 */
namespace FendaTor.Parser
{
    public readonly struct GerberPoint
    {
        public double X { get; }
        public double Y { get; }

        public GerberPoint(double x, double y)
        {
            X = x;
            Y = y;
        }
    }
}
