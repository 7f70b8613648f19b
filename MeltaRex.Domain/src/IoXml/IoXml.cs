/*
 * Builds the path of an export's sidecar file by swapping its extension for ".ioxml" in the same
 * folder, e.g. C:\out\report.pdf gives C:\out\report.ioxml.
 */
using System.IO;

namespace MeltaRex.Domain.IoXml
{
    public class IoXml
    {
        public static string GetIoXmlPath(string fileOutPath)
        {
            var ioxmlPath = Path.GetDirectoryName(fileOutPath) + @"\" +
                            Path.GetFileNameWithoutExtension(fileOutPath) + ".ioxml";
            return ioxmlPath;
        }
    }
}
