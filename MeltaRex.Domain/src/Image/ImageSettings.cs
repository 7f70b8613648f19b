/*
 * Holds shared large (100 by 100) and small (50 by 50) image sizes as mutable static fields.
 */
using System.Drawing;

namespace MeltaRex.Domain.Image
{
    public class ImageSettings
    {
        public static Size ImageSizeLarge = new Size(100, 100);
        public static Size ImageSizeSmall = new Size(50, 50);
    }
}
