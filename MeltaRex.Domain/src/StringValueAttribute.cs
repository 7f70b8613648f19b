using System;

namespace MeltaRex.Domain
{
    /// <summary>
    /// Gives an enum member a text that BLSecurityManager.GetEnumStringValue reads back.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class StringValueAttribute : Attribute
    {
        public StringValueAttribute(string value)
        {
            StringValue = value;
        }

        public string StringValue { get; }
    }
}
