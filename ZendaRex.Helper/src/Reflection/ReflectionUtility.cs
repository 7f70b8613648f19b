/*
 * Extension method that tells whether a method declares at least one parameter, by reading its
 * parameter list. A method with no parameters gives false.
 */
using System.Linq;
using System.Reflection;
namespace ZendaRex.Helper.Reflection
{
    public static class ReflectionUtility
    {
        public static bool DoesMethodHaveParameters(this MethodInfo method)
        {
            var parametersList = method.GetParameters().ToList<ParameterInfo>();

            return parametersList.Any();

        }
    }
}
