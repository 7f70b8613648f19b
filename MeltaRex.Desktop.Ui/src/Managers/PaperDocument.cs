using System;
using System.IO;
using ZendaRex.Helper.Folder;
using MeltaRex.Desktop.Resources;
using MeltaRex.Desktop.Resources.Properties;
using MeltaRex.Domain.FolderPaths;

namespace MeltaRex.Desktop.Ui.Managers
{
    internal class PaperDocument
    {
        
        /// <summary>
        /// Writes the embedded RTF template to a new file in the temp folder and returns its path.
        /// </summary>
        internal static string WritePaperDocumentToPath()
        {
            if (Directory.Exists(FolderPathsConsts.StaticAppDataPaperDocumentTempFolder) == false)
                Directory.CreateDirectory(FolderPathsConsts.StaticAppDataPaperDocumentTempFolder);

            // Each paper document gets a file of its own, named with a short guid as the other
            // incoming files are, which the add list takes off the name it shows.
            string docPath = FolderUtility.Attach_ShortGuid_ToPath(FolderUtility.GetSafePath("Paper Document.rtf", FolderPathsConsts.StaticAppDataPaperDocumentTempFolder));


            var assembly = System.Reflection.Assembly.GetAssembly(typeof(Resources.Properties.Resources));
            string prefix = ResourceGetter.RootNamespace;
            string name = prefix + ".Documents.PaperDocumentTemplate.rtf";
            
            // The stream is null if the resource name does not match, which makes CopyTo throw.
            // The resource stream is not disposed here.
            Stream s = assembly.GetManifestResourceStream(name);

            using (Stream file = File.Create(docPath))
            {
                s.CopyTo(file);
            }


            return docPath;
        }

    }
}
