/*
 * Exposes a toolpath's layer name and its solder mask pocket list for previewing.
 */
using System.Collections.Generic;

namespace FendaTor.Cam.Toolpaths;

public interface ISolderMaskPreviewToolpath
{
    string Layer { get; }

    List<SolderMaskPocket> Pockets { get; }
}
