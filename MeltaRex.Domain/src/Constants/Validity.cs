namespace MeltaRex.Domain.Constants
{
    /// <summary>
    /// Sentinel values that mark a number as invalid. Most are -10000; the byte sentinel is 0.
    /// </summary>
    public class Validity
    {
        /// <summary>
        /// Unlike the other sentinels, 0 here cannot be told apart from a zero input.
        /// </summary>
        public static byte InvalidValueByte
        {
            get { return 0; }
        }

        public static int InvalidValueInt32
        {
            // so that you can tell the difference betweeen a null input from your app (usuall 0) and an invalid db file (usually a lesser number, but sometimes less than 0.
            get { return -10000; }
        }

        public static short InvalidValueInt16
        {
            // so that you can tell the difference betweeen a null input from your app (usuall 0) and an invalid db file (usually a lesser number, but sometimes less than 0.
            get { return -10000; }
        }

        /// <summary>
        /// Returns int; it is widened to long when compared in the Int64 checks below.
        /// </summary>
        public static int InvalidValueInt64
        {
            get { return -10000; }
        }

        public static int Invalid_AccessValue_Int64
        {
            // so that you can tell the difference betweeen a null input from your app (usuall 0) and an invalid db file (usually a lesser number, but sometimes less than 0.
            get { return -10000; }
        }

        public static bool IsValid_ID_Int32(int value)
        {
            if (value == InvalidValueInt32) return false;
            return true;
        }

        public static bool IsValid_ID_Int64(long value)
        {
            if (value == InvalidValueInt64) return false;
            return true;
        }

        public static bool IsValid_Value_Int32(int value)
        {
            if (value == InvalidValueInt32) return false;
            return true;
        }

        public static bool IsValid_Value_Int64(long value)
        {
            if (value == InvalidValueInt64) return false;
            return true;
        }

        /// <summary>
        /// Only negative values are rejected, so 0 passes.
        /// </summary>
        public static bool IsValid_CommandTimeoutSeconds_Int32(int value)
        {
            // 0 will allow debugging without timeouts
            if (value < 0) return false;
            return true;
        }
    }
}
