/*
 * Pairs an operation with its position in the sequence and a mirror-X flag.
 */
namespace FendaTor.Cam.Manufacturing
{
    public class ManufacturingSequenceItem
    {
        public int SequenceIndex { get; set; }

        public ManufacturingOperation Operation { get; set; }

        public bool MirrorX { get; set; }
    }
}
