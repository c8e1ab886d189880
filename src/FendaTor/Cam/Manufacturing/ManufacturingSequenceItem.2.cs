/*
 * Wraps one sequenced operation with its 1-based position and its X-mirror flag.
 */
namespace FendaTor.Cam.Manufacturing
{
    public class ManufacturingSequenceItem
    {
        public int SequenceIndex { get; set; }
        public ManufacturingOperation Operation { get; set; } = null!;
        public bool MirrorX { get; set; }
    }
}
