// Stand-in for IKVM's ikvm.extensions: the Java methods that IKVM lets .NET strings and objects be
// called with, as far as the project calls them.
namespace ikvm.extensions
{
    public static class ExtensionMethods
    {
        public static string toString(this object obj)
        {
            return obj.ToString();
        }

        /// <summary>Java's trim: drops the characters up to and including space from both ends.</summary>
        public static string trim(this string s)
        {
            int start = 0, end = s.Length;
            while (start < end && s[start] <= ' ') start++;
            while (end > start && s[end - 1] <= ' ') end--;
            return s.Substring(start, end - start);
        }

        public static string replace(this string s, string target, string replacement)
        {
            return s.Replace(target, replacement);
        }

        public static string toLowerCase(this string s)
        {
            return s.ToLowerInvariant();
        }

        public static string toUpperCase(this string s)
        {
            return s.ToUpperInvariant();
        }

        public static int lastIndexOf(this string s, char ch)
        {
            return s.LastIndexOf(ch);
        }
    }
}
