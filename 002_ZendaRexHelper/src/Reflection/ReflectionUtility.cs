using System.Linq;
using System.Reflection;
namespace ZendaRex.Helper.Reflection
{
    public class ReflectionUtility
    {
        public static bool DoesMethodHaveParameters(MethodInfo method)
        {
            var parametersList = method.GetParameters().ToList<ParameterInfo>();

            return parametersList.Any();

        }
    }
}
