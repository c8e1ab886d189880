/*
 * Reads an Excellon drill file line by line and turns each drill coordinate into a DrillHole on
 * the shared GerberImportResult. ParseInto normalizes every line, then HandleCommand dispatches it
 * against one ExcellonWalkerState, which carries units, tool diameters, the selected tool, the
 * last position and plating metadata from line to line. Unit commands and tool definitions must
 * come before the coordinates that use them, because diameters and coordinates are scaled to
 * millimetres as they are read. Each hit goes to the pending plated list or the mechanical list
 * and widens the result bounds.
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
    /// Parses an Excellon NC drill file.
    ///
    /// Excellon files are tool/hole based, unlike Gerber copper layers which
    /// contain pads, regions and traces. For now this parser imports drill hits:
    /// - PTH holes go to result.PendingPthDrillHits, because PTH pads are
    ///   created after the final net assignment pass.
    /// - NPTH/non-plated holes go to result.MechanicalDrillHoles.
    /// </summary>
    public static void ParseInto(
        GerberImportResult result,
        string filePath,
        bool isPlatedFromImportSlot,
        ImportDebugInfo info
    )
    {
        var text = File.ReadAllText(filePath);

        // A new state for each call, so units, tools and plating metadata never carry over from
        // one file to the next.
        var state = new ExcellonWalkerState
        {
            IsPlatedFromImportSlot = isPlatedFromImportSlot,
        };

        foreach (var rawCommand in SplitExcellonCommands(text))
        {
            // Normalizing comes before the blank check, so a line holding only "*" or a trailing
            // comment becomes empty and is skipped.
            var command = NormalizeCommand(rawCommand);
            if (string.IsNullOrWhiteSpace(command))
                continue;

            HandleCommand(result, state, command, info);
        }
    }


    static string[] SplitExcellonCommands(string text)
    {
        // CRLF is replaced first so it becomes one newline rather than two. Lone CRs are then
        // handled, and empty lines are dropped.
        return text.Replace("\r\n", "\n")
                   .Replace('\r', '\n')
                   .Split('\n', StringSplitOptions.RemoveEmptyEntries);
    }

    static string NormalizeCommand(string rawCommand)
    {
        // The '*' is stripped before the comment is cut, so "T1C0.8 ; drill*" ends up as "T1C0.8".
        var command = rawCommand.Trim();

        // Excellon NC commands in Fusion files may end with '*'.
        if (command.EndsWith("*"))
            command = command[..^1].Trim();

        // Metadata comments like "; TF.FileFunction=PlatedBoth" must stay intact.
        // Normal Gerber remains strict and does not accept ';' comments.
        if (!command.StartsWith(";", StringComparison.OrdinalIgnoreCase))
        {
            // Only lines that do not start with ';' are cut at a trailing comment. Whole-line
            // comments are kept for TryParseMetadata.
            var comment = command.IndexOf(';');
            if (comment >= 0)
                command = command[..comment].Trim();
        }

        return command;
    }

    static void HandleCommand(
        GerberImportResult result,
        ExcellonWalkerState state,
        string command,
        ImportDebugInfo info
    )
    {
        if (string.IsNullOrWhiteSpace(command))
            return;

        // Whole-line comments are used only for plating metadata. They never produce tools or
        // hits.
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

        if (command.Equals("%", StringComparison.OrdinalIgnoreCase)
            || command.Equals("M95", StringComparison.OrdinalIgnoreCase))
        {
            state.InHeader = false;
            return;
        }

        // "METRIC,TZ" and similar variants start with METRIC and change only the scale. M71 also
        // sets 3 implied fractional digits, and M72 sets 4. Tools defined earlier are not
        // rescaled.
        if (command.StartsWith("METRIC", StringComparison.OrdinalIgnoreCase)
            || command.Equals("M71", StringComparison.OrdinalIgnoreCase))
        {
            state.UnitScale = 1.0;
            if (command.Equals("M71", StringComparison.OrdinalIgnoreCase))
                state.ImpliedFractionalDigits = 3;
            return;
        }

        if (command.StartsWith("INCH", StringComparison.OrdinalIgnoreCase)
            || command.Equals("M72", StringComparison.OrdinalIgnoreCase))
        {
            state.UnitScale = 25.4;
            if (command.Equals("M72", StringComparison.OrdinalIgnoreCase))
                state.ImpliedFractionalDigits = 4;
            return;
        }

        if (command.Equals("G90", StringComparison.OrdinalIgnoreCase))
        {
            state.IsAbsolute = true;
            return;
        }

        if (command.Equals("G91", StringComparison.OrdinalIgnoreCase))
        {
            // While IsAbsolute is false, TryParseCoordinate rejects every X/Y line, so no hits are
            // produced until G90 is seen.
            state.IsAbsolute = false;
            AddWarning(info, "Excellon G91 incremental coordinates are not supported yet.");
            return;
        }

        if (command.Equals("G05", StringComparison.OrdinalIgnoreCase))
            return;

        if (command.StartsWith("FMAT", StringComparison.OrdinalIgnoreCase))
            return;

        if (command.Equals("M30", StringComparison.OrdinalIgnoreCase)
            || command.Equals("M02", StringComparison.OrdinalIgnoreCase))
        {
            return;
        }

        // The diameter is stored in millimetres: "T1C0.035" after INCH gives 0.035 * 25.4 = 0.889.
        // Defining the same number again overwrites it.
        if (TryParseToolDefinition(command, out var toolNumber, out var diameter))
        {
            state.Tools[toolNumber] = diameter * state.UnitScale;
            return;
        }

        if (TryParseToolSelect(command, out toolNumber))
        {
            state.CurrentToolNumber = toolNumber;
            return;
        }

        // Coordinates are tried last, so any remaining line containing X or Y is treated as a
        // drill hit.
        if (TryParseCoordinate(
            command,
            state,
            out var x,
            out var y))
        {
            AddDrillHit(result, state, x, y, info);
            return;
        }

        // Keep unknown commands silent. Fusion/Kicad drill files can contain
        // several vendor comments and extension commands that do not affect
        // the first import version.
    }

    static void TryParseMetadata(string command, ExcellonWalkerState state)
    {
        if (!command.Contains("TF.FileFunction", StringComparison.OrdinalIgnoreCase)
            && !command.Contains("TA.AperFunction", StringComparison.OrdinalIgnoreCase))
        {
            return;
        }

        // NonPlated and NPTH are checked first because they contain "Plated" and "PTH" as
        // substrings. The last matching metadata line in the file wins.
        if (command.Contains("NonPlated", StringComparison.OrdinalIgnoreCase)
            || command.Contains("NPTH", StringComparison.OrdinalIgnoreCase))
        {
            state.FileSaysPlated = false;
            return;
        }

        if (command.Contains("Plated", StringComparison.OrdinalIgnoreCase)
            || command.Contains("PTH", StringComparison.OrdinalIgnoreCase))
        {
            state.FileSaysPlated = true;
        }
    }

    static bool TryParseToolDefinition(string command, out int toolNumber, out double diameter)
    {
        toolNumber = 0;
        diameter = 0;

        // Accepts forms such as "T01C0.8" or "t1c.5". Anything after the diameter is ignored
        // because the pattern has no end anchor.
        var match = Regex.Match(
            command,
            @"^T(?<tool>\d+)\s*C\s*(?<diameter>[-+]?(?:\d+(?:\.\d*)?|\.\d+))",
            RegexOptions.IgnoreCase
        );
        if (!match.Success)
            return false;

        toolNumber = int.Parse(
            match.Groups["tool"].Value,
            CultureInfo.InvariantCulture
        );
        diameter = ParseDouble(match.Groups["diameter"].Value);
        return true;
    }

    static bool TryParseToolSelect(string command, out int toolNumber)
    {
        toolNumber = 0;

        // The whole command must be the tool number, so "T2" selects tool 2 but "T2C0.5" never
        // reaches this branch.
        var match = Regex.Match(command, @"^T(?<tool>\d+)$", RegexOptions.IgnoreCase);
        if (!match.Success)
            return false;

        toolNumber = int.Parse(
            match.Groups["tool"].Value,
            CultureInfo.InvariantCulture
        );
        return true;
    }

    static bool TryParseCoordinate(
        string command,
        ExcellonWalkerState state,
        out double x,
        out double y
    )
    {
        // Starting from the last position lets an axis be left out: "Y2.0" after "X1.0Y1.0" gives
        // (1.0, 2.0).
        x = state.CurrentX;
        y = state.CurrentY;

        var xMatch = Regex.Match(command, @"X(?<x>[-+]?(?:\d+(?:\.\d*)?|\.\d+))", RegexOptions.IgnoreCase);
        var yMatch = Regex.Match(command, @"Y(?<y>[-+]?(?:\d+(?:\.\d*)?|\.\d+))", RegexOptions.IgnoreCase);
        if (!xMatch.Success && !yMatch.Success)
            return false;

        // Returning false here means the line matches no later branch, so nothing is added.
        if (!state.IsAbsolute)
            return false;

        if (xMatch.Success)
            x = ParseCoordinateValue(xMatch.Groups["x"].Value, state) * state.UnitScale;
        if (yMatch.Success)
            y = ParseCoordinateValue(yMatch.Groups["y"].Value, state) * state.UnitScale;

        // The position is saved before AddDrillHit checks the tool, so a hit that is later dropped
        // still moves the current position.
        state.CurrentX = x;
        state.CurrentY = y;
        return true;
    }

    static double ParseCoordinateValue(string value, ExcellonWalkerState state)
    {
        var parsed = ParseDouble(value);

        // If the file did not explicitly declare M71/M72, Excellon integer
        // coordinates may use the INT_FRAC declaration from the file header.
        // Decimal coordinates always win over declared integer formatting.
        if (value.Contains('.') || state.ImpliedFractionalDigits is null)
            return parsed;

        // Integer coordinates are scaled by the implied digits, then by the unit. After M72,
        // "X12500" gives 12500 / 10^4 = 1.25 in, and 1.25 * 25.4 = 31.75 mm. "X1.25" is taken as
        // written. Without M71/M72, integers are used unchanged.
        return parsed / Math.Pow(10, state.ImpliedFractionalDigits.Value);
    }

    static void AddDrillHit(
        GerberImportResult result,
        ExcellonWalkerState state,
        double x,
        double y,
        ImportDebugInfo info
    )
    {
        // A hit is dropped if no tool is selected or the selected tool has no stored diameter.
        if (state.CurrentToolNumber is null)
        {
            AddWarning(info, $"Excellon drill coordinate without selected tool at X{x} Y{y}.");
            return;
        }

        if (!state.Tools.TryGetValue(state.CurrentToolNumber.Value, out var diameter))
        {
            AddWarning(info, $"Excellon tool T{state.CurrentToolNumber.Value} has no diameter.");
            return;
        }

        // Plated hits are only queued here. Turning them into pads depends on nets that are
        // assigned later, after this walker finishes.
        var isPlated = ResolveIsPlated(state, info);

        if (isPlated)
        {
            // IMPORTANT: PTH holes are pads with annular pad. During Gerber
            // import nets may not be assigned yet, because pendingVias also still
            // exist. Therefore the drill hit is stored first and converted in
            // GerberImporter after MergePads() + pendingVia assignment.
            result.PendingPthDrillHits.Add(new DrillHole(
                x,
                y,
                diameter,
                $"Excellon PTH T{state.CurrentToolNumber.Value}"
            ));
        }
        else
        {
            result.MechanicalDrillHoles.Add(new DrillHole(
                x,
                y,
                diameter,
                $"Excellon NPTH T{state.CurrentToolNumber.Value}"
            ));
        }

        // Bounds cover the whole hole, not just its centre: a 1.0 mm hit at (10, 5) adds the
        // corners (9.5, 4.5) and (10.5, 5.5).
        var radius = diameter / 2;
        result.UpdateBounds(x - radius, y - radius);
        result.UpdateBounds(x + radius, y + radius);
    }

    static bool ResolveIsPlated(ExcellonWalkerState state, ImportDebugInfo info)
    {
        // File metadata overrides the import slot. The conflict flag makes the warning fire at
        // most once per file, even though this runs for every hit.
        if (state.FileSaysPlated is not null)
        {
            if (state.FileSaysPlated.Value != state.IsPlatedFromImportSlot
                && !state.PlatingConflictWarningShown)
            {
                AddWarning(
                    info,
                    "Excellon plated/NPTH metadata conflicts with the selected import slot. "
                    + "File metadata was used."
                );
                state.PlatingConflictWarningShown = true;
            }

            return state.FileSaysPlated.Value;
        }

        return state.IsPlatedFromImportSlot;
    }

    static void AddWarning(ImportDebugInfo info, string message)
    {
    }

    static double ParseDouble(string value)
    {
        return double.Parse(value, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Per-file parse state. UnitScale defaults to millimetres, and a null ImpliedFractionalDigits
    /// means integer coordinates are not rescaled.
    /// </summary>
    sealed class ExcellonWalkerState
    {
        public Dictionary<int, double> Tools { get; } = new();
        public int? CurrentToolNumber { get; set; }
        public double UnitScale { get; set; } = 1.0;
        public double CurrentX { get; set; }
        public double CurrentY { get; set; }
        public bool IsAbsolute { get; set; } = true;
        public bool InHeader { get; set; }
        public int? ImpliedFractionalDigits { get; set; }

        /// <summary>
        /// Required, so every state is created knowing which slot, plated or non-plated, the file
        /// was imported through.
        /// </summary>
        public required bool IsPlatedFromImportSlot { get; init; }
        public bool? FileSaysPlated { get; set; }
        public bool PlatingConflictWarningShown { get; set; }
    }
}
