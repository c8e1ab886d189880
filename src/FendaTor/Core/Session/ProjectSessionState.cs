/*
 * Groups every per-project session section under one root with a schema version. The property
 * initializers fill each section from a freshly constructed default object. CreateFromDefaults
 * instead builds the sections from a single CuttingDefaults snapshot and picks the output units
 * from the general settings.
 */
using FendaTor.Core.Settings;
using FendaTor.Utils;

namespace FendaTor.Core.Session
{
    /// <summary>
    /// Top-level root object for the project's operation parameters.
    ///
    /// Provides persistence-friendly storage for the current project's
    /// unit-independent parameters.
    /// </summary>
    public sealed class ProjectSessionState
    {
        /// <summary>
        /// Starts at 1 and is not changed by CreateFromDefaults.
        /// </summary>
        public int SchemaVersion { get; set; } = 1;

        public ImportSessionState Import { get; set; } = new();

        public BoardDimensionsSessionState BoardDimensions { get; set; } = new();

        public ContouringSessionState Contouring { get; set; } = ContouringSessionState.CreateFromDefaults(new ContouringDefaults());
        public ClearingSessionState Clearing { get; set; } = ClearingSessionState.CreateFromDefaults(new ClearingDefaults());
        public DrillingSessionState Drilling { get; set; } = DrillingSessionState.CreateFromDefaults(new DrillingDefaults());
        public SolderMaskSessionState SolderMask { get; set; } = SolderMaskSessionState.CreateFromDefaults(new SolderMaskRemovalDefaults());
        public ManufacturingSessionState Manufacturing { get; set; } = new();

        /// <summary>
        /// Returns a new <see cref="ProjectSessionState"/> fully initialized from the provided application defaults snapshot.
        /// </summary>
        public static ProjectSessionState CreateFromDefaults(CuttingDefaults defaults)
        {
            // Any unit other than Mm maps to Inches. The other manufacturing settings keep their
            // initial values, such as the LowerLeft world origin.
            ArgumentNullException.ThrowIfNull(defaults);

            // The object initializer replaces the sections that the property initializers have
            // already built, so each section is created twice and the snapshot values win.
            return new ProjectSessionState
            {
                Import           = new ImportSessionState(),
                BoardDimensions  = new BoardDimensionsSessionState(),
                Contouring       = ContouringSessionState.CreateFromDefaults(defaults.Contouring),
                Clearing         = ClearingSessionState.CreateFromDefaults(defaults.Clearing),
                Drilling         = DrillingSessionState.CreateFromDefaults(defaults.Drilling),
                SolderMask       = SolderMaskSessionState.CreateFromDefaults(defaults.SolderMaskRemoval),
                Manufacturing    = new ManufacturingSessionState
                {
                    OutputUnits = defaults.General.Units == LengthUnits.Mm
                        ? FendaTor.Utils.ImportUnits.Millimeters
                        : FendaTor.Utils.ImportUnits.Inches
                }
            };
        }
    }
}
