using System.Collections.Generic;

namespace FendaTor.Walker;

/// <summary>
/// Utility class providing helper methods for traversing KiCad parsed tree structures.
/// </summary>
internal class AstWalker
{
    /// <summary>
    /// Recursively finds all nodes matching the specified tag name in the KiCad tree structure.
    /// Searches through all child nodes regardless of nesting depth.
    /// </summary>
    /// <param name="node">The root node to search from. Can be any type; non-list nodes are safely ignored.</param>
    /// <param name="tag">The tag name to search for. Matches against the first string element of each node.</param>
    /// <returns>An enumerable collection of node lists that have the specified tag.</returns>
    public static IEnumerable<List<object>> FindNodes(object node, string tag)
    {
        // Empty lists and non-list values yield nothing, which ends the recursion at leaf values.
        if (node is List<object> list && list.Count > 0)
        {
            // A match is yielded before its children are searched, and the search still descends
            // into it, so nested nodes with the same tag follow their parent.
            if (list[0] is string value && value == tag)
            {
                yield return list;
            }

            foreach (var child in list)
            {
                foreach (var match in FindNodes(child, tag))
                {
                    yield return match;
                }
            }
        }
    }

    /// <summary>
    /// Searches for a direct child node with the specified tag name within a node.
    /// </summary>
    /// <param name="node">The node to search within.</param>
    /// <param name="tag">The tag name of the child node to find.</param>
    /// <returns>The matching child node, or <c>null</c> if no child with the specified tag exists.</returns>
    private static List<object> Child(List<object> node, string tag)
    {
        // Only one level is scanned. The first matching child wins and later duplicates are
        // ignored.
        foreach (var item in node)
        {
            if (item is List<object> list && list.Count > 0 && list[0] is string value && value == tag)
            {
                return list;
            }
        }

        return null;
    }
}
