/*
 * Works like the tick-named Formstorm creator, but names copies by loop index, so repeated runs
 * with the same count and folder yield the same names. Run writes each PDF copy and its Page1.xml
 * folder. The getters report only the last iteration, or empty strings before Run or with a count
 * below one.
 */
using ZendaRex.Helper.Guids;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Resources;


namespace MeltaRex.Desktop.Ui.Tests.Standard.FileCreator
{
    public class TestFormstormMassFileCreator
    {
        readonly int _numOfFormsToCreate;
        readonly string _outputFolder;
        private string _path = string.Empty;
        private string _xmlPath = string.Empty;
        private string _xmlFolderName = string.Empty;

        public TestFormstormMassFileCreator(int numOfFormsToCreate, string outputFolder)
        {
            this._numOfFormsToCreate = numOfFormsToCreate;
            this._outputFolder = outputFolder;
        }

        public void Run()
        {

                for (int i = 0; i < _numOfFormsToCreate; i++)
                {
                    // Index i is appended to a fixed prefix, e.g. i = 3 gives
                    // 2012-10-12-0120121012132723_Form1.pdf and folder
                    // outputFolder\2012-10-12-0120121012132723.
                    _path = ResourceGetter.SaveResourceAsFile(ResourceGetter.RootNamespace + ".Tests.Doc.Formstorm.2012-10-12-0120121012132726_Form1.pdf",
                        string.Format("2012-10-12-012012101213272{0}_Form1.pdf", i), _outputFolder);

                    _xmlFolderName = (_outputFolder + @"\" + string.Format("2012-10-12-012012101213272{0}", i));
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
