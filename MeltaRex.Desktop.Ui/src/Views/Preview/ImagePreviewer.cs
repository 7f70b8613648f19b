using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MeltaRex.Desktop.Ui.Views.Preview
{
    /// <summary>
    /// Shows an image file scaled to fit the previewer. The picture is copied out of the file, so
    /// the file is not kept open.
    /// </summary>
    public class ImagePreviewer : PictureBox
    {
        public ImagePreviewer()
        {
            SizeMode = PictureBoxSizeMode.Zoom;
            BackColor = Color.White;
        }

        public void Open(string path)
        {
            Clear();
            try
            {
                using (var stream = new MemoryStream(File.ReadAllBytes(path)))
                using (Image picture = Image.FromStream(stream))
                    Image = new Bitmap(picture);
            }
            catch (ArgumentException)
            {
                throw new CannotLoadImageException();
            }
        }

        public void Clear()
        {
            if (Image == null) return;
            Image.Dispose();
            Image = null;
        }
    }
}
