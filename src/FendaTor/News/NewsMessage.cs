/*
 * Holds one news item: title, body, a bullet list that may be null, and a severity that defaults
 * to "info".
 */
using System.Collections.Generic;

namespace FendaTor.News
{
    public sealed class NewsMessage
    {
        public string Title { get; set; } = string.Empty;
        public string Body { get; set; }= string.Empty;
        public List<string> Bullets { get; set; }
        public string Severity { get; set; } = "info";
    }
}
