/*
 * Deserialization wrapper whose Messages list stays null when the payload lacks it.
 */
using System.Collections.Generic;

namespace FendaTor.News
{
    public sealed class NewsResponse
    {
        public List<NewsMessage> Messages { get; set; }
    }
}
