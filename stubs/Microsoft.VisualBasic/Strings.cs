// Replacement for Microsoft.VisualBasic.Strings.StrConv (Microsoft.VisualBasic.dll), which Debian's Mono lacks.
// Only VbStrConv.Narrow, the conversion that Report's Excel class calls: full-width letters, digits,
// signs and the full-width space become their half-width forms.
using System.Text;

namespace Microsoft.VisualBasic
{
    public enum VbStrConv
    {
        Narrow = 8
    }

    public static class Strings
    {
        public static string StrConv(string str, VbStrConv conversion, int localeID = 0)
        {
            if (str == null || conversion != VbStrConv.Narrow)
            {
                return str;
            }
            var sb = new StringBuilder(str.Length);
            foreach (char c in str)
            {
                if (c >= '\uFF01' && c <= '\uFF5E')
                {
                    sb.Append((char)(c - 0xFEE0));
                }
                else if (c == '\u3000')
                {
                    sb.Append(' ');
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
    }
}
