// Replacement for the ArabicSupport text library, which no registry serves: shapes Arabic text for a
// renderer that only draws left to right.
using System.Collections.Generic;
using System.Linq;

namespace ArabicSupport
{
    public static class ArabicFixer
    {
        // The presentation forms of each letter U+0621..U+064A, which lie in that order from U+FE80:
        // 1 joins no neighbour, 2 joins the letter before only, 4 joins both, 0 has none.
        const string Forms = "12222424244444222244444444" + "000000" + "4444444224";
        const string Alefs = "\u0622\u0623\u0625\u0627";

        /// <summary>
        /// Gives each Arabic letter its isolated, final, initial or medial form, joins lam and alef in one
        /// ligature, and puts the text in right-to-left order, while runs of other letters and digits keep
        /// their own. Text with no Arabic letter comes back unchanged.
        /// </summary>
        public static string Fix(string text, bool showTashkeel, bool useHinduNumbers)
        {
            if (!text.Any(c => FormCount(c) > 0)) return text;
            var shaped = new List<string>();
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                int next = Neighbour(text, i, 1);
                bool joinsBefore = FormCount(c) > 1 && FormCount(At(text, Neighbour(text, i, -1))) == 4;
                if (IsTashkeel(c))
                {
                    if (showTashkeel && shaped.Count > 0) shaped[^1] += c;
                    continue;
                }
                if (useHinduNumbers && c >= '0' && c <= '9') c = (char)(c - '0' + '\u0660');
                if (c == '\u0644' && Alefs.IndexOf(At(text, next)) >= 0)
                {
                    c = (char)(0xFEF5 + 2 * Alefs.IndexOf(At(text, next)) + (joinsBefore ? 1 : 0));
                    i = next;
                }
                else if (FormCount(c) > 0)
                {
                    bool joinsAfter = FormCount(c) == 4 && FormCount(At(text, next)) > 1;
                    c = (char)(0xFE80 + Forms.Take(c - 0x0621).Sum(f => f - '0') + (joinsBefore ? 1 : 0) + (joinsAfter ? 2 : 0));
                }
                if (shaped.Count > 0 && IsLeftToRight(c) && IsLeftToRight(shaped[^1][^1])) shaped[^1] += c;
                else shaped.Add(c.ToString());
            }
            shaped.Reverse();
            return string.Concat(shaped);
        }

        static int FormCount(char c) => c >= '\u0621' && c <= '\u064A' ? Forms[c - 0x0621] - '0' : 0;

        static bool IsTashkeel(char c) => c >= '\u064B' && c <= '\u0652';

        static bool IsLeftToRight(char c) => char.IsDigit(c) || c < '\u0600' && char.IsLetter(c);

        // The index of the next letter before (step -1) or after (step 1), tashkeel skipped.
        static int Neighbour(string text, int i, int step)
        {
            do i += step; while (i >= 0 && i < text.Length && IsTashkeel(text[i]));
            return i;
        }

        static char At(string text, int i) => i >= 0 && i < text.Length ? text[i] : ' ';
    }
}
