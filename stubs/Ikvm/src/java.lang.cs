// Stand-in for IKVM's java.lang: the classes that the project calls.
using System.Text;

namespace java.lang
{
    public class Exception : System.Exception
    {
        public Exception()
        {
        }

        public Exception(string message) : base(message)
        {
        }

        public string getMessage()
        {
            return Message;
        }

        public void printStackTrace()
        {
            System.Console.Error.WriteLine(this);
        }
    }

    public class NullPointerException : Exception
    {
    }

    public class ArrayIndexOutOfBoundsException : Exception
    {
    }

    public class NumberFormatException : Exception
    {
        public NumberFormatException(string message) : base(message)
        {
        }
    }

    public static class Integer
    {
        public static int parseInt(string s)
        {
            if (!int.TryParse(s, System.Globalization.NumberStyles.AllowLeadingSign,
                    System.Globalization.CultureInfo.InvariantCulture, out int i))
                throw new NumberFormatException("For input string: \"" + s + "\"");
            return i;
        }
    }

    public static class Math
    {
        /// <summary>The closest long, halves going up.</summary>
        public static long round(double a)
        {
            // Java's Math.round gives 0 for NaN and clamps results beyond the long range, while
            // this cast does neither.
            return (long)System.Math.Floor(a + 0.5);
        }
    }

    public class StringBuffer
    {
        private readonly StringBuilder _builder = new StringBuilder();

        public StringBuffer append(string s)
        {
            _builder.Append(s);
            return this;
        }

        public StringBuffer append(char c)
        {
            _builder.Append(c);
            return this;
        }

        public void setLength(int length)
        {
            _builder.Length = length;
        }

        public override string ToString()
        {
            return _builder.ToString();
        }
    }
}
