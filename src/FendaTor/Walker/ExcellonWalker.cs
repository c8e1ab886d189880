/*
 * Reads an Excellon drill file and adds each drill hit to the import result as a hole, sorted into
 * a plated list or a mechanical list. The text is split into lines, and each line is normalized
 * and passed in order to HandleCommand. HandleCommand updates a per-file ExcellonWalkerState that
 * holds units, absolute mode, tool diameters, the selected tool, the last position and any plating
 * metadata. That state is modal, so order in the file matters: units must be set and a tool
 * defined and selected before the coordinates that use it. Sizes and positions are scaled to
 * millimetres as they are read, and each hole also widens the result's bounds.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using FendaTor.ErrorHandling;
using FendaTor.Parser;
using FendaTor.Regions;

namespace FendaTor.Walker;

public static class ExcellonWalker
{
    /// <summary>
    /// isPlatedFromImportSlot is the plating used when the file carries no plating metadata. A
    /// fresh state for each call keeps tools and position from carrying over between files.
    /// </summary>
    public static void ParseInto(
        GerberImportResult result,
        string filePath,
        bool isPlatedFromImportSlot,
        ImportDebugInfo info)
    {
        string drlText = File.ReadAllText(filePath);

        var state = new ExcellonWalkerState
        {
            IsPlatedFromImportSlot = isPlatedFromImportSlot
        };

        // Blank lines are dropped here, and lines that become empty after normalization are
        // skipped below.
        string[] commands = SplitExcellonCommands(drlText);

        foreach (string rawCommand in commands)
        {
            string command = NormalizeCommand(rawCommand);

            if (string.IsNullOrWhiteSpace(command))
                continue;

            HandleCommand(result, state, command, info);
        }
    }

    /// <summary>
    /// CRLF and lone CR are turned into LF first, so files with any line ending give one command
    /// per line.
    /// </summary>
    private static string[] SplitExcellonCommands(string text)
    {
        return text
            .Replace("\r\n", "\n")
            .Replace("\r", "\n")
            .Split('\n', StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// Strips a trailing '*' and any inline ';' comment, so 'T1C0.300 ; drill' becomes 'T1C0.300'.
    /// Lines that begin with ';' are kept whole so TryParseMetadata can read them.
    /// </summary>
    private static string NormalizeCommand(string rawCommand)
    {
        string command = rawCommand.Trim();

        if (command.EndsWith('*'))
        {
            command = command[..^1].Trim();
        }

        // Preserve Excellon metadata comments like:
        // ;TF.FileFunction,NonPlated,1,2,NPTH
        // ;TF.FileFunction,Plated,1,2,PTH
        if (!command.StartsWith(";", StringComparison.OrdinalIgnoreCase))
        {
            int semicolonIndex = command.IndexOf(';');

            if (semicolonIndex >= 0)
            {
                command = command[..semicolonIndex].Trim();
            }
        }

        return command;
    }

    private static void HandleCommand(
        GerberImportResult result,
        ExcellonWalkerState state,
        string command,
        ImportDebugInfo info)
    {
        if (string.IsNullOrWhiteSpace(command))
            return;

        if (command.StartsWith(";", StringComparison.OrdinalIgnoreCase))
        {
            TryParseMetadata(command, state);
            return;
        }

        if (command.Equals("M48", StringComparison.OrdinalIgnoreCase))
        {
            state.InHeader = true;
            return;
        }

        if (command.Equals("%", StringComparison.OrdinalIgnoreCase) ||
            command.Equals("M95", StringComparison.OrdinalIgnoreCase))
        {
            state.InHeader = false;
            return;
        }

        // Both the keyword and M71 select millimetres. The scale multiplies every later tool
        // diameter and coordinate, and diameters already stored keep the scale that applied when
        // they were defined.
        if (command.StartsWith("METRIC", StringComparison.OrdinalIgnoreCase) ||
            command.Equals("M71", StringComparison.OrdinalIgnoreCase))
        {
            state.UnitScale = 1.0;
            return;
        }

        // Inch values become millimetres, so T1C0.0315 in INCH mode stores 0.8001.
        if (command.StartsWith("INCH", StringComparison.OrdinalIgnoreCase) ||
            command.Equals("M72", StringComparison.OrdinalIgnoreCase))
        {
            state.UnitScale = 25.4;
            return;
        }

        if (command.Equals("G90", StringComparison.OrdinalIgnoreCase))
        {
            state.IsAbsolute = true;
            return;
        }

        // Incremental mode makes TryParseCoordinate reject every coordinate until G90 is seen
        // again, so no holes are added in between.
        if (command.Equals("G91", StringComparison.OrdinalIgnoreCase))
        {
            state.IsAbsolute = false;
            AddWarning(info, "Excellon G91 incremental coordinates are not supported yet.");
            return;
        }

        if (command.Equals("G05", StringComparison.OrdinalIgnoreCase))
        {
            // Drill mode. FendaTor currently treats all recognized tool coordinates as holes.
            return;
        }

        if (command.StartsWith("FMAT", StringComparison.OrdinalIgnoreCase))
        {
            // Format declaration. Coordinates are handled from the unit keywords.
            return;
        }

        if (command.Equals("M30", StringComparison.OrdinalIgnoreCase))
        {
            return;
        }

        if (command.Equals("M02", StringComparison.OrdinalIgnoreCase))
        {
            return;
        }

        // A redefinition replaces the earlier diameter. The select pattern needs the whole command
        // to be 'T' plus digits, so 'T1C0.3' can only be a definition.
        if (TryParseToolDefinition(command, out int definedToolNumber, out double definedDiameter))
        {
            state.Tools[definedToolNumber] = definedDiameter * state.UnitScale;
            return;
        }

        if (TryParseToolSelect(command, out int selectedToolNumber))
        {
            state.CurrentToolNumber = selectedToolNumber;
            return;
        }

        // Only reached by commands that no earlier branch claimed; any such command with an X or Y
        // value counts as a hit.
        if (TryParseCoordinate(command, state, out double x, out double y))
        {
            AddDrillHit(result, state, x, y, info);
            return;
        }
    }

    /// <summary>
    /// NonPlated and NPTH are tested first because they contain 'Plated' and 'PTH'; in the other
    /// order every NPTH file would be read as plated. A later matching comment overrides an earlier
    /// one for the holes that follow it.
    /// </summary>
    private static void TryParseMetadata(string command, ExcellonWalkerState state)
    {
        if (!command.Contains("TF.FileFunction", StringComparison.OrdinalIgnoreCase) &&
            !command.Contains("TA.AperFunction", StringComparison.OrdinalIgnoreCase))
        {
            return;
        }

        if (command.Contains("NonPlated", StringComparison.OrdinalIgnoreCase) ||
            command.Contains("NPTH", StringComparison.OrdinalIgnoreCase))
        {
            state.FileSaysPlated = false;
            return;
        }

        if (command.Contains("Plated", StringComparison.OrdinalIgnoreCase) ||
            command.Contains("PTH", StringComparison.OrdinalIgnoreCase))
        {
            state.FileSaysPlated = true;
        }
    }

    /// <summary>
    /// Matches T, the tool digits, C and a decimal diameter at the start of the command, so
    /// 'T01C0.3' gives tool 1 and 0.3; text after the diameter is ignored. int.Parse drops leading
    /// zeros, so T01 and T1 share one entry.
    /// </summary>
    private static bool TryParseToolDefinition(string command, out int toolNumber, out double diameter)
    {
        toolNumber = 0;
        diameter = 0.0;

        // Common KiCad/Excellon tool definitions:
        // T1C0.300
        // T01C0.3
        // T10C1.000
        Match match = Regex.Match(
            command,
            @"^T(?<tool>\d+)\s*C\s*(?<diameter>[-+]?(?:\d+(?:\.\d*)?|\.\d+))",
            RegexOptions.IgnoreCase);

        if (!match.Success)
            return false;

        toolNumber = int.Parse(match.Groups["tool"].Value, CultureInfo.InvariantCulture);
        diameter = ParseDouble(match.Groups["diameter"].Value);

        return true;
    }

    private static bool TryParseToolSelect(string command, out int toolNumber)
    {
        toolNumber = 0;

        // Common tool select commands:
        // T1
        // T01
        Match match = Regex.Match(
            command,
            @"^T(?<tool>\d+)$",
            RegexOptions.IgnoreCase);

        if (!match.Success)
            return false;

        toolNumber = int.Parse(match.Groups["tool"].Value, CultureInfo.InvariantCulture);
        return true;
    }

    /// <summary>
    /// Starts from the last position so a command with only X or only Y keeps the other axis: after
    /// X10Y5, 'X12' gives (12, 5). Numbers are read as written and multiplied by UnitScale. In
    /// incremental mode it returns false before the position changes.
    /// </summary>
    private static bool TryParseCoordinate(
        string command,
        ExcellonWalkerState state,
        out double x,
        out double y)
    {
        x = state.CurrentX;
        y = state.CurrentY;

        Match xMatch = Regex.Match(
            command,
            @"X(?<x>[-+]?(?:\d+(?:\.\d*)?|\.\d+))",
            RegexOptions.IgnoreCase);

        Match yMatch = Regex.Match(
            command,
            @"Y(?<y>[-+]?(?:\d+(?:\.\d*)?|\.\d+))",
            RegexOptions.IgnoreCase);

        if (!xMatch.Success && !yMatch.Success)
            return false;

        if (!state.IsAbsolute)
        {
            // Incremental mode is not supported.
            return false;
        }

        if (xMatch.Success)
        {
            x = ParseDouble(xMatch.Groups["x"].Value) * state.UnitScale;
        }

        if (yMatch.Success)
        {
            y = ParseDouble(yMatch.Groups["y"].Value) * state.UnitScale;
        }

        state.CurrentX = x;
        state.CurrentY = y;

        return true;
    }

    /// <summary>
    /// Hits with no selected tool or with an undefined tool are skipped. The bounds grow by the
    /// hole radius on each side, so a 0.8 hole at (10, 5) spans 9.6 to 10.4 in X and 4.6 to 5.4 in
    /// Y.
    /// </summary>
    private static void AddDrillHit(
        GerberImportResult result,
        ExcellonWalkerState state,
        double x,
        double y,
        ImportDebugInfo info)
    {
        if (state.CurrentToolNumber is null)
        {
            AddWarning(
                info,
                $"Excellon drill coordinate without selected tool at X{x} Y{y}.");
            return;
        }

        if (!state.Tools.TryGetValue(state.CurrentToolNumber.Value, out double diameter))
        {
            AddWarning(
                info,
                $"Excellon tool T{state.CurrentToolNumber.Value} has no diameter.");
            return;
        }

        bool isPlated = ResolveIsPlated(state, info);

        DrillHole hole = new DrillHole(
            x,
            y,
            diameter,
            $"Excellon {(isPlated ? "PTH" : "NPTH")} T{state.CurrentToolNumber.Value}");

        if (isPlated)
            result.PendingPthDrillHits.Add(hole);
        else
            result.MechanicalDrillHoles.Add(hole);

        double radius = diameter / 2.0;
        result.UpdateBounds(x - radius, y - radius);
        result.UpdateBounds(x + radius, y + radius);
    }

    /// <summary>
    /// File metadata overrides the import slot whenever it is present. The flag on the state limits
    /// the conflict warning to one per file, however many holes conflict.
    /// </summary>
    private static bool ResolveIsPlated(ExcellonWalkerState state, ImportDebugInfo info)
    {
        if (state.FileSaysPlated is not null)
        {
            bool conflicts = state.FileSaysPlated.Value != state.IsPlatedFromImportSlot;

            if (conflicts && !state.PlatingConflictWarningShown)
            {
                AddWarning(
                    info,
                    "Excellon plated/NPTH metadata conflicts with the selected import slot. File metadata was used.");

                state.PlatingConflictWarningShown = true;
            }

            return state.FileSaysPlated.Value;
        }

        return state.IsPlatedFromImportSlot;
    }

    private static void AddWarning(ImportDebugInfo info, string message)
    {
    }

    private static double ParseDouble(string value)
    {
        return double.Parse(value, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Mutable per-file parser state, created once in ParseInto and shared by every handler for
    /// that file.
    /// </summary>
    private sealed class ExcellonWalkerState
    {
        /// <summary>
        /// Maps each tool number to its diameter in millimetres, already scaled when stored.
        /// </summary>
        public Dictionary<int, double> Tools { get; } = [];

        /// <summary>
        /// Null until the first tool select, and hits before that are skipped.
        /// </summary>
        public int? CurrentToolNumber { get; set; }

        public double CurrentX { get; set; } = 0.0;
        public double CurrentY { get; set; } = 0.0;

        public double UnitScale { get; set; } = 1.0;
        public bool IsAbsolute { get; set; } = true;
        public bool InHeader { get; set; } = false;

        public bool IsPlatedFromImportSlot { get; init; } = false;
        /// <summary>
        /// Null means the file gave no plating metadata, so the import slot decides.
        /// </summary>
        public bool? FileSaysPlated { get; set; } = null;
        public bool PlatingConflictWarningShown { get; set; } = false;
    }
}
