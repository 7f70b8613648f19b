/*
 * Returns the full text of a resource embedded in this helper assembly, found by its manifest
 * name. A name that matches no resource gives a null stream, which StreamReader rejects with an
 * ArgumentNullException.
 */
using System.IO;
using System.Reflection;
namespace ZendaRex.Helper.Resource
{
    class ResourceManager
    {
        public static string GetResource(string resourceName )
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            using (var stream = new StreamReader (assembly.GetManifestResourceStream(resourceName)))
            {
                string result = stream.ReadToEnd();
                stream.Close();
                return result;
            }
        }


    }
}
