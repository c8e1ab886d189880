/*
 * Holds one Gerber aperture's code, shape name, size and rounded-rectangle corner radius.
 */
namespace FendaTor.Parser
{
    public class GerberAperture
    {
        public int Code { get; set; }
        public string Shape { get; set; } = "";
        public double Width { get; set; }
        public double Height { get; set; }
        public double RoundRectRadius { get; set; }
    }
}
