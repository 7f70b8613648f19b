/*
 * Pairs one Send To folder entry's full path with its small shell icon.
 */
using System.Drawing;

namespace MeltaRex.Desktop.Ui.Managers.SendTo
{
    internal class SendToClass
    {
        public Bitmap Image { get; set; }

        public string Filename;
    }
}
