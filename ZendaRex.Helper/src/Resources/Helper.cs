/*
 * Copies a resource embedded in the given assembly to a file, byte for byte. File.Create makes or
 * truncates the target before the copy starts, so a missing resource leaves an empty file behind.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;

namespace ZendaRex.Helper.Resources
{
    public class Helper
    {
        public static void SaveEmbeddedResourceToPath(Assembly assembly, string resourceName, string pathToSaveTo)
        {
            using (Stream input = assembly.GetManifestResourceStream(resourceName))
            using (Stream output = File.Create(pathToSaveTo))
                input.CopyTo(output);
        }

    }
}
