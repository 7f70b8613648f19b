/*
 * Writes a set number of copies of a Formstorm PDF resource into an output folder, each with a
 * matching folder that holds a Page1.xml resource. Nothing is written until Run is called.
 * Afterwards the getters report only the last copy's paths, or empty strings if Run has not been
 * called or the count is below one.
 */
using System;
using ZendaRex.Helper.Guids;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Resources;


namespace MeltaRex.Desktop.Ui.Tests.Standard.FileCreator
{
    public class TestFormstormFileCreator
    {
        readonly int _numOfFormsToCreate;
        readonly string _outputFolder;
        private string _path = string.Empty;
        private string _xmlPath = string.Empty;
        private string _xmlFolderName = string.Empty;

        public TestFormstormFileCreator(int numOfFormsToCreate, string outputFolder) {
            this._numOfFormsToCreate = numOfFormsToCreate;
            this._outputFolder = outputFolder;
        }

        public TestFormstormFileCreator()
            : this(1, "")
        {
        }

        public void Run()
        {
                for (int i = 0; i < _numOfFormsToCreate; i++)
                {
                    // The current ticks go into both the PDF name and the XML folder name, e.g.
                    // ticks 638000000000000000 gives 2012-10-12-638000000000000000_Form1.pdf and
                    // folder outputFolder\2012-10-12-638000000000000000.
                    var ticks = DateTime.Now.Ticks;
                    _path = ResourceGetter.SaveResourceAsFile(ResourceGetter.RootNamespace + ".Tests.Doc.Formstorm.2012-10-12-0120121012132726_Form1.pdf",
                        string.Format("2012-10-12-{0}_Form1.pdf", ticks), _outputFolder);

                    _xmlFolderName = (_outputFolder + @"\" + string.Format("2012-10-12-{0}", ticks));
                    _xmlPath = ResourceGetter.SaveResourceAsFile(ResourceGetter.RootNamespace +@".Tests.Doc.Formstorm.Page1.xml",
                        string.Format("Page1.xml"), _xmlFolderName);
                }
        }


        public string GetPath()
        {
            return _path;
        }
        public string GetXmlPath()
        {
            return _xmlPath;
        }

        public string GetXmlFolderName()
        {
            return _xmlFolderName;
        }
    }
}
