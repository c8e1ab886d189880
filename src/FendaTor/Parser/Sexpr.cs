/*
 * Parses S-expression text in two passes. Tokenize splits it into parentheses, double-quoted
 * strings and whitespace-separated atoms. ParseExpression then turns the tokens into nested
 * List<object> values, with ParseAtom yielding unquoted strings, doubles or plain strings. Parse
 * reads only the first expression and ignores any tokens after it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace FendaTor.Parser
{
    public static class Sexpr
    {
        public static object Parse(string input)
        {
            var tokens = Tokenize(input);
            int index = 0;
            return ParseExpression(tokens, ref index);
        }

        private static List<string> Tokenize(string input)
        {
            var tokens = new List<string>();
            var buffer = new StringBuilder();

            void Flush()
            {
                if (buffer.Length > 0)
                {
                    tokens.Add(buffer.ToString());
                    buffer.Clear();
                }
            }

            bool inString = false;

            foreach (char c in input)
            {
                // Inside a string, every character, including whitespace and parentheses, is kept
                // until the next double quote, which closes the token with no escape handling.
                if (inString)
                {
                    buffer.Append(c);

                    if (c == '"')
                    {
                        tokens.Add(buffer.ToString());
                        buffer.Clear();
                        inString = false;
                    }

                    continue;
                }

                if (c == '"')
                {
                    // Flushing first splits an atom that runs straight into a quote, so ab"c"
                    // becomes the atom ab and the string "c".
                    Flush();
                    buffer.Append(c);
                    inString = true;
                    continue;
                }

                if (c == '(' || c == ')')
                {
                    Flush();
                    tokens.Add(c.ToString());
                    continue;
                }

                if (char.IsWhiteSpace(c))
                {
                    Flush();
                    continue;
                }

                buffer.Append(c);
            }

            Flush();

            return tokens;
        }

        private static object ParseExpression(List<string> tokens, ref int index)
        {
            // Empty or whitespace-only input yields no tokens, so this index throws.
            var token = tokens[index];

            if (token != "(")
            {
                index++;
                return ParseAtom(token);
            }

            index++;

            var list = new List<object>();

            while (index < tokens.Count && tokens[index] != ")")
                list.Add(ParseExpression(tokens, ref index));

            // Steps past the closing parenthesis so the caller resumes after this list.
            index++;

            return list;
        }

        private static object ParseAtom(string token)
        {
            // Quotes are checked first, so "5" in quotes stays the string 5 while an unquoted 5
            // becomes the double 5.0.
            if (token.StartsWith("\"") && token.EndsWith("\""))
            {
                return token.Substring(1, token.Length - 2);
            }

            // Invariant culture keeps the decimal separator a period whatever the system locale
            // is.
            if (double.TryParse(
                token,
                NumberStyles.Any,
                CultureInfo.InvariantCulture,
                out double number))
            {
                return number;
            }

            return token;
        }
    }
}
