/*
 * Converts text to and from URL encoding, and maps a full web address or relative path to a
 * physical server path within the current request.
 */
using System.Web;
using System.Web.UI.WebControls;

namespace ZendaRex.Helper.Web
{
    public static class Conversion
    {
        public static string UrlEncode(string s)
        {
            return HttpUtility.UrlEncode(s);
        }

        public static string GetLocalPathFromWebAddress(string url)
        {
            // Full web addresses are reduced to their path so MapPath can resolve them.
            if (url.StartsWith("http"))
            {
                url = System.Uri.UnescapeDataString(new System.Uri(url).AbsolutePath);
            }
            if (!url.StartsWith("http") && !url.StartsWith("/"))
            {
                url = "/" + url;
            }
            // Reads HttpContext.Current, so it needs an active request.
            return HttpContext.Current.Server.MapPath(url);
        }

        public static string UrlDecode(string t)
        {
            var s = HttpUtility.UrlDecode(t);
            // UrlDecode turns '+' into a space, and this turns it back, so a decoded %20 also
            // becomes '+'.
            s = s.Replace(" ", "+");
            return s;
        }
    }
}
