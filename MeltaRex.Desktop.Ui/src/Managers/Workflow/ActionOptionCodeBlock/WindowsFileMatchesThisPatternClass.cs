/*
 * Reads the option value as a directory path ending in a file-name pattern and returns the full
 * paths of matching files in that directory.
 */
using System.Collections.Generic;
using System.IO;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionOptionCodeBlock
{
    internal class WindowsFileMatchesThisPatternClass : ActionOptionClass
    {
        internal WindowsFileMatchesThisPatternClass(string value, WorkflowActionOptionEnumList optionEnum) : base(value, optionEnum)
        {
        }

        internal List<string> GetFilePathList()
        {
            var file = Path.GetDirectoryName(Value);
            var filter = Path.GetFileName(Value);
            // Only files directly in the directory are matched; for example, C:\in\*.txt yields
            // the .txt files in C:\in but none in its subfolders.
            var filePaths = Directory.GetFiles(file, filter, SearchOption.TopDirectoryOnly);
            var filePathsCount = filePaths.Length;
            var filePathList = new List<string>();
            filePathList.AddRange(filePaths);

            return filePathList;
        }
    }
}
