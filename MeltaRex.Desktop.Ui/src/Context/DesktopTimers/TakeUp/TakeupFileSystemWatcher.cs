/*
 * Groups a FileSystemWatcher with the sending type and the document sender values stored next to
 * it.
 */
using System.IO;
using MeltaRex.Domain.ComFileIn;

namespace MeltaRex.Desktop.Ui.Context.DesktopTimers.TakeUp
{
    class TakeupFileSystemWatcher
    {
        public ComDocumentIn.Sending_Type_Enum SendingType;
        public FileSystemWatcher FileSystemWatcher;
        public ComDocumentIn.Enum_Document_Sender DocumentSender;
    }
}
