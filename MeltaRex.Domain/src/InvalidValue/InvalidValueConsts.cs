/*
 * Defines sentinel values that mark a field as unset, and checks that test a value against them.
 * The signed sentinels are all -10000, including the one named Int64, which is typed Int32. Each
 * ID and Value check is therefore true for any value except -10000.
 */
using System;

namespace MeltaRex.Domain.InvalidValue
{
    public class InvalidValueConsts
    {
        // Byte ---------------------------------------------
        public static Byte InvalidValueByte
        {
            // A byte cannot hold -10000, so the Byte sentinel is 0.
            get { return 0; }
        }

        // Int32 ---------------------------------------------
        public static Int32 InvalidValueInt32
        {
            get { return -10000; }
        }

        // Int16 ---------------------------------------------
        public static Int16 InvalidValueInt16
        {
            get { return -10000; }
        }

        // Int64 ---------------------------------------------
        public static Int32 InvalidValueInt64
        {
            get { return -10000; }
        }
        public static Int32 Invalid_AccessValue_Int64
        {
            get { return -10000; }
        }

        // String ---------------------------------------------
        public static String InvalidValueString
        {
            get { return String.Empty; }
        }

        // Functions ---------------------------------------------

        // Functions Int32
        public static bool IsValid_ID_Int32(Int32 value) 
        {
            if (value != InvalidValueInt32) return true;
            else return false;
        }

        // Functions Int64
        public static bool IsValid_ID_Int64(Int64 value)
        {
            // The Int32 sentinel widens to Int64 for the comparison, so -10000 is the only invalid
            // input.
            if (value != InvalidValueInt64) return true;
            else return false;
        }

        public static bool IsValid_Value_Int32(Int32 value)
        {
            if (value != InvalidValueInt32) return true;
            else return false;
        }

        public static bool IsValid_Value_Int64(Int64 value)
        {
            if (value != InvalidValueInt64) return true;
            else return false;
        }

        public static bool IsValid_CommandTimeoutSeconds_Int32(Int32 value)
        {
            // Timeouts of 0 and above pass; -1 fails.
            if (value >= 0) return true;
            else return false;
        }

        public static bool IsValid_AccessValue_Int64(Int64 value)
        {
            // This check uses its own -10000 sentinel, so changing InvalidValueInt64 does not
            // affect it.
            if (value != Invalid_AccessValue_Int64) return true;
            else return false;
        }

    }
}
