using FendaTor.Core.Settings;
using FendaTor.Utils;
using ApexClass = FendaTor.Core.ApexClass;

namespace FendaTor.Core.Session
{
    /// <summary>
    /// Session state for the Manufacturing dialog.
    ///
    /// Stores the current sequence order and per-operation mirror flags,
    /// together with the global settings (world origin, output units, mirror X,
    /// split into separate files, output folder).
    /// </summary>
    public sealed class ManufacturingSessionState
    {
        /// <summary>
        /// True once this state holds a saved sequence.
        /// </summary>
        public bool IsInitialized { get; set; }

        /// <summary>Ordered list of operations and their per-step mirror flags.</summary>
        public List<ManufacturingSequenceSessionItem> Sequence { get; set; } = new();

        /// <summary>World origin mode.</summary>
        public ApexClass.WorldOriginMode WorldOrigin { get; set; } = ApexClass.WorldOriginMode.LowerLeft;

        /// <summary>Output units for G-code (Millimetres or Inches).</summary>
        public ImportUnits OutputUnits { get; set; }

        /// <summary>Mirror X coordinate mode stored with this state.</summary>
        public MirrorXCoordinateMode MirrorXCoordinateMode { get; set; }

        /// <summary>Whether each operation is written to its own NC file.</summary>
        public bool SplitProgramIntoSeparateFiles { get; set; }

        /// <summary>Last chosen output folder path. Empty = not yet chosen.</summary>
        public string OutputFolder { get; set; } = string.Empty;
    }

    /// <summary>
    /// One saved step in the manufacturing sequence.
    /// </summary>
    public sealed class ManufacturingSequenceSessionItem
    {
        /// <summary>
        /// Names the operation for this step; starts empty until set.
        /// </summary>
        public string OperationKey { get; set; } = string.Empty;
        /// <summary>
        /// Per-step mirror flag, stored apart from the global mirror mode.
        /// </summary>
        public bool MirrorX { get; set; }
    }
}
