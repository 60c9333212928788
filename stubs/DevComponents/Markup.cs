// Helper of the DevComponents DevComponents.DotNetBar stand-in (UI library not served by any registry): turns the small text markup (<b>, <br/>, <font>) into plain text for WinForms controls.
using System.Text.RegularExpressions;

namespace DevComponents.DotNetBar
{
    internal static class Markup
    {
        public static string ToPlainText(string text)
        {
            if (string.IsNullOrEmpty(text) || text.IndexOf('<') < 0)
                return text;
            text = Regex.Replace(text, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
            return Regex.Replace(text, @"<[^>]*>", "");
        }
    }
}
