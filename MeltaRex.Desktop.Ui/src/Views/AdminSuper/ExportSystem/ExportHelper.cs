/*
 * Asks the user for a target file and writes a DataSet to it as XML. ExportDataSetToFile gets its
 * writer from GetSaveAsFile, so cancelling the dialog ends the export with an exception.
 */
using System.Data;
using MeltaRex.NetTiers.Entities;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace MeltaRex.Desktop.Ui.Views.AdminSuper.ExportSystem
{
    class ExportHelper
    {

        internal static StreamWriter GetSaveAsFile()
        {
            var sfd = new SaveFileDialog();
            sfd.DefaultExt = ".xml";
            sfd.AddExtension = true;
            // A cancelled dialog throws instead of returning null, so callers stop before writing
            // anything.
            if (DialogResult.OK != sfd.ShowDialog())
                throw new FileNotFoundException();

            var path = sfd.FileName;
            if (string.IsNullOrWhiteSpace(path))
                throw new FileNotFoundException();

            // Passing false overwrites any existing file rather than appending.
            return new StreamWriter(path, false);
        }

        internal static void ExportDataSetToFile(DataSet ds)
        {
            // Disposing the writer flushes the XML and releases the file.
            using (var writer = GetSaveAsFile())
            {
                ds.WriteXml(writer);
            }
        }

    }
}
