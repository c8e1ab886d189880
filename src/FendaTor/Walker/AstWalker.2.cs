using System.Collections.Generic;

namespace FendaTor.Walker;

/// <summary>
/// AST walker - traverses eCADParser AST tree using tag-based node search.
///
/// eCADParser AST structure:
/// - Each node is List&lt;object&gt; where first element is node type tag (string)
/// - Child nodes are List&lt;object&gt; or primitive types (string, double)
/// 
/// Example:
/// [ "pcb", [...], [ "net", [...], [ "pad", [...] ] ] ]
/// 
/// Using FindNodes(ast, "pad") we can recursively find all nodes with tag "pad".
/// </summary>
internal class AstWalker
{
    /// <summary>
    /// Recursively searches for AST nodes by tag (node type).
    /// Returns all nodes where node[0] matches the given tag.
    /// 
    /// Example:
    /// FindNodes(ast, "pad") - finds all pad nodes
    /// FindNodes(ast, "via") - finds all via nodes
    /// FindNodes(ast, "segment") - finds all segment nodes (tracks)
    /// </summary>
    public static IEnumerable<List<object>> FindNodes(object node, string tag)
    {
        // Primitives and empty lists yield nothing. The tag string itself is visited as a child
        // and ends the recursion there.
        if (node is List<object> list && list.Count > 0)
        {
            // Check if first element is the tag we're looking for
            if (list[0] is string s && s == tag)
            {
                yield return list;
            }

            // Recursively search child nodes
            foreach (var child in list)
            {
                // A matching node is still searched, so nested nodes with the same tag are all
                // returned, outer before inner. Results are lazy: nothing is walked until
                // enumerated.
                foreach (var x in FindNodes(child, tag))
                {
                    yield return x;
                }
            }
        }
    }

    /// <summary>
    /// Helper method: find direct child with specific tag.
    /// 
    /// Example: Child(padNode, "rect") - finds rect child in pad node
    /// </summary>
    static List<object>? Child(List<object> node, string tag)
    {
        foreach (var x in node)
        {
            // Only direct children are checked. The first match wins, and null means no child has
            // the tag.
            if (x is List<object> list && list.Count > 0 && list[0] is string s && s == tag)
            {
                return list;
            }
        }

        return null;
    }
}
