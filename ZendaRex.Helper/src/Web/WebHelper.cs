using System.Collections.Generic;
using System.Linq;

namespace ZendaRex.Helper.Web
{
    public static class WebHelper
    {
        /// <summary>
        /// Joins the parameters as a query string, key=value pairs separated by '&amp;', each key and
        /// value URL-encoded; a null value gives an empty one.
        /// </summary>
        public static string GetRequestQueryStringFromUrlParams(List<KeyValuePair<string, object>> urlParams)
        {
            return string.Join("&", urlParams.Select(p =>
                Conversion.UrlEncode(p.Key) + "=" + Conversion.UrlEncode(p.Value == null ? string.Empty : p.Value.ToString())));
        }
    }
}
