/*
 * Reads a file's full text and returns the tree Sexpr.Parse builds from it.
 */
using System.IO;

namespace FendaTor.Parser
{
    public static class KicadParser
    {
        public static object ParseFile(string filePath)
        {
            string content = File.ReadAllText(filePath);
            return Sexpr.Parse(content);
        }
    }
}
