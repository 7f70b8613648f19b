using System;
using System.Diagnostics;
using System.IO;
using MeltaRex.Domain.Docs.Entities;

namespace MeltaRex.Domain.OpenFile
{
    /// <summary>
    /// A document opened from the client into a file on disk: the open-file timer watches the
    /// file's write time and saves changes back to the document.
    /// </summary>
    public class OpenFile
    {
        public OpenFile(string fullPath)
        {
            FullPath = fullPath;
        }

        public string FullPath { get; private set; }

        public Doc Document_Info { get; set; }

        /// <summary>
        /// The program the file was opened in.
        /// </summary>
        public Process File_Process { get; set; }

        public bool Can_Save { get; set; }

        public DateTime? Accurate_Last_Write_Time { get; set; }

        public bool HasLastWriteTimeChanged { get; set; }

        public bool New_Version_Created { get; set; }

        /// <summary>
        /// The file's creation time on disk now; Excel writes a saved workbook as a new file.
        /// </summary>
        public DateTime Creation_Time
        {
            get { return File.GetCreationTime(FullPath); }
        }

        public bool IsXls
        {
            get
            {
                var extension = Path.GetExtension(FullPath).ToLowerInvariant();
                return extension == ".xls" || extension == ".xlsx";
            }
        }
    }
}
