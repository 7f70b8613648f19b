// Stand-in for ExpTreeLib's CShItem (the library is not served): a file or folder of the file
// system, as the Explorer-style views list it.
using System.IO;

namespace ExpTreeLib
{
    public class CShItem
    {
        public CShItem(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }

        public bool IsFolder
        {
            get { return Directory.Exists(Path); }
        }
    }
}
