/*
 * Wraps a Windows Forms data object from a drag so that the two virtual-file formats come back as
 * managed values. The descriptor format returns an array of file names, and the contents format
 * returns one rewound MemoryStream per file. Names are parsed from the raw descriptor block. Each
 * file's contents are pulled through the COM IDataObject by index and copied out of whichever
 * medium the source returns, and the medium is then released. Any other format passes through
 * unchanged.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using System.Windows.Forms;
using IDataObject = System.Windows.Forms.IDataObject;

namespace MeltaRex.Desktop.Ui.Managers.DragDrop
{
    /// <summary>
    /// The data of messages dragged out of Outlook: "FileGroupDescriptorW" gives the file names
    /// and "FileContents" the content of each file, read one by one by its index.
    /// </summary>
    internal class OutlookDataObject
    {
        // A FILEDESCRIPTORW is 592 bytes; its file name (260 wide characters) starts at byte 72.
        private const int FileDescriptorSize = 592;
        private const int FileNameOffset = 72;

        private readonly IDataObject _data;

        public OutlookDataObject(IDataObject data)
        {
            _data = data;
        }

        public object GetData(string format)
        {
            if (format == "FileGroupDescriptorW")
                return GetFileNames();
            if (format == "FileContents")
            {
                // The file count comes from the descriptor, so one stream is read per described
                // file, in descriptor order, and all of them are held in memory at once.
                var contents = new MemoryStream[GetFileNames().Length];
                for (int i = 0; i < contents.Length; i++)
                    contents[i] = GetFileContents(i);
                return contents;
            }
            return _data.GetData(format);
        }

        private string[] GetFileNames()
        {
            var descriptor = (MemoryStream)_data.GetData("FileGroupDescriptorW");
            var bytes = descriptor.ToArray();
            // The block starts with a 4-byte file count followed by fixed-size descriptors; with a
            // count of 2, the names are read from byte 76 (4 + 72) and byte 668 (4 + 592 + 72).
            var names = new string[BitConverter.ToInt32(bytes, 0)];
            for (int i = 0; i < names.Length; i++)
            {
                var name = Encoding.Unicode.GetString(bytes, 4 + i * FileDescriptorSize + FileNameOffset, 520);
                // The name field is 520 bytes, which is 260 UTF-16 characters padded with nulls;
                // the text is cut at the first null, or kept whole if there is none.
                names[i] = name.Substring(0, name.IndexOf('\0') < 0 ? name.Length : name.IndexOf('\0'));
            }
            return names;
        }

        private MemoryStream GetFileContents(int index)
        {
            // lindex picks which file's contents the source returns, and either a stream or a
            // global memory handle is accepted as the medium.
            var format = new FORMATETC
            {
                cfFormat = (short)DataFormats.GetFormat("FileContents").Id,
                dwAspect = DVASPECT.DVASPECT_CONTENT,
                lindex = index,
                ptd = IntPtr.Zero,
                tymed = TYMED.TYMED_ISTREAM | TYMED.TYMED_HGLOBAL
            };
            STGMEDIUM medium;
            ((System.Runtime.InteropServices.ComTypes.IDataObject)_data).GetData(ref format, out medium);
            var result = new MemoryStream();
            // The stream is read in 4096-byte chunks, and the stream writes each byte count into
            // unmanaged memory; the loop stops after a read that returns zero bytes.
            if (medium.tymed == TYMED.TYMED_ISTREAM)
            {
                var stream = (IStream)Marshal.GetObjectForIUnknown(medium.unionmember);
                var buffer = new byte[4096];
                var read = Marshal.AllocCoTaskMem(sizeof(int));
                try
                {
                    do
                    {
                        stream.Read(buffer, buffer.Length, read);
                        result.Write(buffer, 0, Marshal.ReadInt32(read));
                    } while (Marshal.ReadInt32(read) > 0);
                }
                finally
                {
                    Marshal.FreeCoTaskMem(read);
                    Marshal.ReleaseComObject(stream);
                }
            }
            else
            {
                var pointer = GlobalLock(medium.unionmember);
                var bytes = new byte[GlobalSize(medium.unionmember).ToInt32()];
                Marshal.Copy(pointer, bytes, 0, bytes.Length);
                GlobalUnlock(medium.unionmember);
                result.Write(bytes, 0, bytes.Length);
            }
            // The medium is released for both branches, and the result is rewound so callers read
            // it from the start.
            ReleaseStgMedium(ref medium);
            result.Position = 0;
            return result;
        }

        [DllImport("kernel32.dll")]
        private static extern IntPtr GlobalLock(IntPtr hMem);

        [DllImport("kernel32.dll")]
        private static extern bool GlobalUnlock(IntPtr hMem);

        [DllImport("kernel32.dll")]
        private static extern IntPtr GlobalSize(IntPtr hMem);

        [DllImport("ole32.dll")]
        private static extern void ReleaseStgMedium(ref STGMEDIUM pmedium);
    }
}
