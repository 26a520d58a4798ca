// Stand-in for the Persian text fixer: each Persian or Arabic letter takes its joined form from
// Unicode's presentation forms, then the text is reversed for a left-to-right display, runs of
// digits and Latin letters keeping their own order.
using System.Text;

namespace System.Collections
{
    public static class Fa
    {
        // Letter, its isolated form, and 2 forms (joins on the right only) or 4 (joins on both sides):
        // isolated, final, initial, medial.
        const string Table =
            "\u0621\uFE80\u0001\u0622\uFE81\u0002\u0623\uFE83\u0002\u0624\uFE85\u0002\u0625\uFE87\u0002\u0626\uFE89\u0004" +
            "\u0627\uFE8D\u0002\u0628\uFE8F\u0004\u0629\uFE93\u0002\u062A\uFE95\u0004\u062B\uFE99\u0004\u062C\uFE9D\u0004" +
            "\u062D\uFEA1\u0004\u062E\uFEA5\u0004\u062F\uFEA9\u0002\u0630\uFEAB\u0002\u0631\uFEAD\u0002\u0632\uFEAF\u0002" +
            "\u0633\uFEB1\u0004\u0634\uFEB5\u0004\u0635\uFEB9\u0004\u0636\uFEBD\u0004\u0637\uFEC1\u0004\u0638\uFEC5\u0004" +
            "\u0639\uFEC9\u0004\u063A\uFECD\u0004\u0641\uFED1\u0004\u0642\uFED5\u0004\u0643\uFED9\u0004\u0644\uFEDD\u0004" +
            "\u0645\uFEE1\u0004\u0646\uFEE5\u0004\u0647\uFEE9\u0004\u0648\uFEED\u0002\u0649\uFEEF\u0002\u064A\uFEF1\u0004" +
            "\u067E\uFB56\u0004\u0686\uFB7A\u0004\u0698\uFB8A\u0002\u06A9\uFB8E\u0004\u06AF\uFB92\u0004\u06CC\uFBFC\u0004";

        // Lam followed by these alefs joins into one ligature: isolated form, final form next to it.
        const string LamAlef = "\u0622\uFEF5\u0623\uFEF7\u0625\uFEF9\u0627\uFEFB";

        static int Find(char c)
        {
            for (int i = 0; i < Table.Length; i += 3)
                if (Table[i] == c) return i;
            return -1;
        }

        static int Forms(char c) => Find(c) is int i && i >= 0 ? Table[i + 2] : 0;

        public static string faConvert(string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            var shaped = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                int at = Find(c);
                if (at < 0) { shaped.Append(c); continue; }
                bool before = i > 0 && Forms(text[i - 1]) == 4;
                int lamAlef = c == '\u0644' && i + 1 < text.Length ? LamAlef.IndexOf(text[i + 1]) : -1;
                if (lamAlef >= 0 && lamAlef % 2 == 0)
                {
                    shaped.Append((char)(LamAlef[lamAlef + 1] + (before ? 1 : 0)));
                    i++;
                    continue;
                }
                bool after = Table[at + 2] == 4 && i + 1 < text.Length && Forms(text[i + 1]) > 1;
                int form = before ? (after ? 3 : 1) : (after ? 2 : 0);
                shaped.Append((char)(Table[at + 1] + (Table[at + 2] == 1 ? 0 : form)));
            }
            var display = shaped.ToString().ToCharArray();
            Array.Reverse(display);
            for (int start = 0; start < display.Length;)
            {
                int end = start;
                while (end < display.Length && (char.IsDigit(display[end]) || display[end] < 128 && char.IsLetter(display[end]))) end++;
                if (end > start + 1) Array.Reverse(display, start, end - start);
                start = end == start ? start + 1 : end;
            }
            return new string(display);
        }
    }
}
