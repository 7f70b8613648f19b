/*
 * Saves one embedded resource as a file when constructed and returns its path. The resource name
 * joins the root namespace, folder path and file name with no separator added, so folder paths
 * carry both dots.
 */
using ZendaRex.Helper.Guids;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Resources;


namespace MeltaRex.Desktop.Ui.Tests.Standard.FileCreator
{
    public class EFormMasterFileCreatorBase
    {
        private string _path = string.Empty;
        public EFormMasterFileCreatorBase(string folderPath, string filename)
        {
                _path = ResourceGetter.SaveResourceAsFile(ResourceGetter.RootNamespace + folderPath + filename, filename);
        }

        public string GetPath()
        {
            return _path;
        }
    }
}
