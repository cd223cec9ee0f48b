/*
 * Turns plain text into HTML-safe text through WebUtility.HtmlEncode, so characters such as < and
 * & become entities.
 */
using System.Net;

namespace TELROBEX.ALLEVIO.ImportExport
{
    public class ODT_HTMLConverter
    {
        public static string convertToHtml(string text)
        {
            return WebUtility.HtmlEncode(text);
        }
    }
}
