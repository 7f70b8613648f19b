using System;
using System.Reflection;

namespace ZendaRex.Helper.Attributes
{
    public static class AttributeUtlility
    {
        /// <summary>
        /// True when the method carries the attribute, or one derived from it.
        /// </summary>
        public static bool DoesMethodHaveAttribute(this MethodInfo method, Type attributeType)
        {
            return method.IsDefined(attributeType, true);
        }
    }
}
