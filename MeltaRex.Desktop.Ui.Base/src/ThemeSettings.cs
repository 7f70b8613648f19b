/*
 * Holds the desktop UI's look as public colors, fonts and image file names, with methods that
 * apply them. SetThemeForForm and SetThemeForUc set font and back color, then walk the control
 * tree restyling each control unless its Tag says IgnoreThemeStyling. Images come from disk under
 * a theme folder beside the executing assembly, while the form icon comes from the manifest
 * resources of the resources assembly. ThemeSettingsV002 overrides two of V001's virtual ribbon
 * getters. ThemeState hands out one shared V002 instance, created on first read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Reflection;
using System.IO;
using MeltaRex.Desktop.Resources;
using MeltaRex.Desktop.Resources.Properties;
namespace MeltaRex.Desktop.Ui.Base
{
    public class ThemeSettingsV001
    {
        public string AddDocumentToolStripImageName = "btnToolStripAddDocument.png";
        public string AddFolderAndSubDirToolStripImageName = "btnToolStripAddFolderAndSubDir.png";
        public string AddFolderToolStripImageName = "btnToolStripAddFolder.png";
        public Color BorderDarkColor = Color.FromArgb(187, 187, 187);
        public Color BorderLightColor = Color.FromArgb(233, 232, 237);
        public Color BorderNormalColor = Color.FromArgb(209, 218, 228);
        public string BtnToolBarLock = "btnToolBarLock.png";
        public string BtnToolBarUnLock = "btnToolBarUnLock.png";
        public string CollapseImageName = "collapse.png";
        public string CopyLastFileIdAddedToolStripImageName = "btnToolStripCopyLastFileIdAdded.png";
        public string DefaultCancelTooltipImageName = "btnToolStripCommonCancel.png";
        public string DefaultFavouriteSearchImageName = "btnFavourites.png";
        public string DefaultFolderImageName = "folderTreeDefaultFolder.png";
        public string DefaultIndexQueueFolderImageName = "folderTreeDefaultIndexQueue.png";
        public string DefaultLargeIoIconName = "logoIconLarge.png";
        public string DefaultPropertyDefinedImageName = "folderTreeDefaultPropertyDefined.png";
        public string DefaultPropertyFolderImageName = "folderTreeDefaultProperty.png";
        public string DefaultPropertyNotDefinedImageName = "folderTreeDefaultPropertyNotDefined.png";
        public string DefaultPropertyTypeFolderImageName = "folderTreeDefaultPropertyType.png";
        public string DefaultRecyclerFolderImageName = "folderTreeDefaultRecycler.png";
        public string DefaultRefreshTooltipImageName = "btnToolStripCommonRefresh.png";
        public string DefaultSaveAllToolStripImageName = "btnToolStripSaveAll.png";
        public string DefaultSaveTooltipImageName = "btnToolStripCommonSave.png";
        /// <summary>
        /// SetIconForForm prefixes this .ico name with "Office2013." to build a manifest resource
        /// name, not a disk path.
        /// </summary>
        public string DefaultSmallIoIconName = "IoIconSet.ico";
        public string ExpandImageName = "expand.png";
        public Color Heading2Color = Color.FromArgb(0, 136, 204);
        /// <summary>
        /// Each settings object holds one Font instance here and one in TextFont, and the same
        /// object is assigned to every control styled with it, so it has to stay undisposed while
        /// those controls live.
        /// </summary>
        public Font HeadingFont = new Font("Segoe UI", 8f, FontStyle.Bold);
        public string ImportIndexesToolStripImageName = "btnToolStripImportIndexes.png";
        public string IndexLaterToolStripImageName = "btnToolStripIndexLater.png";
        public string OpenSaveSearchSaveSearchToolStripImageName = "btnToolStripAddFolder.png";
        public Color RibbonBackgroundColor = Color.White;
        public string SaveSearchToolStripImageName = "btnToolStripSaveSearch.png";
        public string SearchAddCriteriaToolStripImageName = "btnToolStripAddSearchCriteria.png";
        public string SearchCaseSensitiveToolStripImageName = "btnToolStripSearchCaseSensitive.png";
        public string SearchItemFilterToolStripImageName = "btnToolStripSearchItemFilter.png";
        public string SearchToolStripImageName = "btnToolStripSearch.png";
        public Color Text1Color = Color.FromArgb(113, 116, 120);
        public Color Text2Color = Color.FromArgb(51, 51, 51);
        public Font TextFont = new Font("Segoe UI", 8f);
        public string UseLastLocationToolStripImageName = "btnToolStripUseLastLocation.png";

        /// <summary>
        /// Serves as the back color of forms and user controls, and is also what
        /// GetActiveBorderColor returns.
        /// </summary>
        private Color _formBackColor = Color.FromArgb(245, 249, 254);


        //  v001 ribbon - override in classes that inherit from ThemeSettingsV001
        public virtual Color GetRibbonBackgroundColor()
        {
            return RibbonBackgroundColor;
        }

        public Color GetButtonSelectedColor()
        {
            return Color.LightYellow;
        }

        public Color GetToolbarButtonSelectedColor()
        {
            return Color.LightSalmon;
        }

        public Color GetButtonSelectedBorderColor()
        {
            return Color.Gainsboro;
        }

        public void SetFont(Control control)
        {
            control.Font = TextFont;
        }

        public Font GetTextFont()
        {
            return TextFont;
        }

        /// <summary>
        /// Builds a new Font on every call from TextFont's family and size, so the caller owns the
        /// returned object.
        /// </summary>
        public Font GetTextBoldFont()
        {
            var font = TextFont;
            return new Font(font.FontFamily, font.Size, FontStyle.Bold);
        }

        public Font GetHeadingFont()
        {
            return HeadingFont;
        }

        /// <summary>
        /// Unlike SetThemeForForm, this sets no icon and restyles children without checking _theme.
        /// </summary>
        public void SetThemeForUc(UserControl userControl)
        {
            userControl.Font = TextFont;
            userControl.BackColor = _formBackColor;
            SetThemeForControls(userControl.Controls);
        }

        public void SetIconForForm(Form form)
        {
            // LoadIconFromResources prefixes the name further, giving the root namespace +
            // ".Resources.Office2013.IoIconSet.ico". If that resource is missing, null is assigned
            // as the icon.
            form.Icon = LoadIconFromResources("Office2013." + DefaultSmallIoIconName, null);
        }

        /// <summary>
        /// Used both as the gate for child restyling in SetThemeForForm and as the subfolder under
        /// Resources that LoadImageFromDisk reads from.
        /// </summary>
        private string _theme = "OFFICE 2013 THEME";

        public void SetThemeForForm(Form form)
        {
            SetIconForForm(form);
            form.Font = TextFont;
            form.BackColor = _formBackColor;
            if (_theme == "OFFICE 2013 THEME")
                SetThemeForControls(form.Controls);
        }

        /// <summary>
        /// Children are restyled before their parent. A Tag of IgnoreThemeStyling on a container
        /// skips only that container, because its children were already visited.
        /// </summary>
        private void SetThemeForControls(Control.ControlCollection controlCollection)
        {
            foreach (Control controlTemp in controlCollection)
            {
                if (controlTemp.HasChildren) 
                    SetThemeForControls(controlTemp.Controls);

                SetThemeForControl(controlTemp);
            }
        }

        private void SetThemeForControl(Control control)
        {

            if (control.Tag != null && control.Tag.ToString() == "IgnoreThemeStyling")
                return;

            // Only boldness survives from the old font. Family and size come from TextFont, and
            // any italic or underline is dropped. Each bold control gets its own new Font, while
            // every other control shares TextFont.
            var isBold = control.Font.Bold;
            if (isBold)
                control.Font = new Font(TextFont, FontStyle.Bold);
            else control.Font = TextFont;
            // Buttons become flat and lose any background image, so the form's back color shows
            // through.
            if (control is Button)
            {
                ((Button)control).FlatStyle = FlatStyle.Flat;
                ((Button)control).BackgroundImage = null;
            }
            if (control is Panel)
                ((Panel)control).BackgroundImage = null;

            if (control is DataGridView)
            {
                ((DataGridView)control).EnableHeadersVisualStyles = false;
                ((DataGridView)control).BackgroundColor = Color.White;
                ((DataGridView)control).AllowUserToResizeRows = false;
                ((DataGridView)control).ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                ((DataGridView)control).GridColor = Color.Gainsboro;
            }

            // MenuStrip derives from ToolStrip, so menu strips, MenuStripEx included, also get a
            // transparent background here.
            if (control is ToolStrip)
            {
                var toolStrip = (ToolStrip)control;
                toolStrip.BackgroundImage = null;
                toolStrip.BackColor = Color.Transparent;
            }
        }

        /// <summary>
        /// Does not scale. It draws the source at its own size, top-aligned and centred
        /// horizontally, on a new 32-bit canvas of the given size. For example, 16 wide into 24
        /// gives an offset of (24-16)/2 = 4. A source wider than the canvas gets a negative offset
        /// and loses columns on both sides, and a taller one loses rows at the bottom.
        /// </summary>
        public Bitmap ChangeSize(Image srcImage, int imageWidth, int imageHeight)
        {
            var bmp = new Bitmap(imageWidth, imageHeight);
            using (var g = Graphics.FromImage(bmp))
            {
                var stl = 0;
                stl = (bmp.Width - srcImage.Width) / 2;
                g.DrawImage(srcImage, new Rectangle(stl, 0, srcImage.Width, srcImage.Height), 
                    new Rectangle(0,0, srcImage.Width, srcImage.Height), GraphicsUnit.Pixel);
            }
            return bmp;
        }

        /// <summary>
        /// Returns a new bitmap and leaves the source unchanged. Each pixel with alpha above 150
        /// becomes opaque DarkBlue and the rest are copied as they are, which turns an icon into a
        /// solid silhouette. For example, alpha 200 becomes DarkBlue and alpha 100 is kept.
        /// </summary>
        public Bitmap ChangeColor(Bitmap scrBitmap)
        {

            var newColor = Color.DarkBlue;
            Color actualColor;
            var newBitmap = new Bitmap(scrBitmap.Width, scrBitmap.Height);
            for (var i = 0; i < scrBitmap.Width; i++)
            {
                for (var j = 0; j < scrBitmap.Height; j++)
                {
                    actualColor = scrBitmap.GetPixel(i, j);
                    if (actualColor.A > 150)
                        newBitmap.SetPixel(i, j, newColor);
                    else
                        newBitmap.SetPixel(i, j, actualColor);
                }
            }
            return newBitmap;
        }

        /// <summary>
        /// Returns null for a null, empty or whitespace name, or when LoadImageFromDisk finds no
        /// file.
        /// </summary>
        public Image GetImageFromDiskResource(string imageResourceName, Color? transparentColor)
        {
            if (!String.IsNullOrWhiteSpace(imageResourceName))
            {
                Bitmap image = LoadImageFromDisk(imageResourceName, transparentColor);
                if (image != null) return image;
            }
            return null;
        }

        public Bitmap LoadImageFromDisk(string imageResourceName, Color? color)
        {
            // The path is the assembly folder, then Resources, then the _theme folder, then the
            // file name, for example <dir>\Resources\OFFICE 2013 THEME\btnToolStripSearch.png.
            // Returns null when the file does not exist.
            string myPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string fileSaveLocation = Path.Combine(myPath + @"\Resources\" + _theme + @"\", imageResourceName);
            if (!File.Exists(fileSaveLocation)) return null;

            var bitmap = new Bitmap(fileSaveLocation);

            if(color.HasValue)
                bitmap.MakeTransparent(Color.Black);
            return bitmap;
        }

        /// <summary>
        /// Turns a bitmap into a form icon through a GDI icon handle. GetIconFromDiskResource uses
        /// it for images loaded from disk.
        /// </summary>
        public Icon ConvertToIcon(Bitmap bitmap)
        {
            IntPtr icoPtr = bitmap.GetHicon();
            return Icon.FromHandle(icoPtr);
        }

        /// <summary>
        /// Same null cases as GetImageFromDiskResource, but the loaded bitmap is returned as an
        /// Icon.
        /// </summary>
        public Icon GetIconFromDiskResource(string imageResourceName, Color? transparentColor)
        {
            if (!String.IsNullOrWhiteSpace(imageResourceName))
            {
                Bitmap bitmap = LoadImageFromDisk(imageResourceName, transparentColor);
                if (bitmap != null) return ConvertToIcon(bitmap);
            }
            return null;
        }

        public Color GetFormBackColor()
        {
            return _formBackColor;
        }

        public Color GetNonActiveBorderColor()
        {
            return BorderLightColor;
        }

        public Color GetActiveBorderColor()
        {
            return _formBackColor;
        }

        /// <summary>
        /// Reads from the assembly that defines Resources.Properties.Resources, using
        /// ResourceGetter.RootNamespace + ".Resources." + the given name as the stream name. A
        /// missing resource returns null rather than throwing.
        /// </summary>
        private Icon LoadIconFromResources(string imagefilename, Color? transparentColor)
        {
            var assembly = Assembly.GetAssembly(typeof(Resources.Properties.Resources));
            var name = imagefilename;
            var resourceStream = assembly.GetManifestResourceStream(ResourceGetter.RootNamespace + @".Resources." + name);
            if (resourceStream == null) return null;
            return new Icon(resourceStream);
        }

        //  v001 ribbon - override in classes that inherit from ThemeSettingsV001
        public virtual Color GetRibbonBackgroundColorLight()
        {
            return Color.White;
        }

        //  v001 ribbon - override in classes that inherit from ThemeSettingsV001
        public virtual Color GetRibbonBehindBackgroundColorMid()
        {
            return Color.White;
        }

        //  v001 ribbon - override in classes that inherit from ThemeSettingsV001
        public virtual Color GetRibbonBackgroundColorDark()
        {
            return Color.White;
        }

        //  v001 ribbon - override in classes that inherit from ThemeSettingsV001
        internal virtual Color GetTabTextColor()
        {
            // Because these getters are internal, only subclasses inside this assembly can
            // override them. V001's ribbon getters all return White for backgrounds and Black for
            // text.
            return Color.Black;
        }

        //  v001 ribbon - override in classes that inherit from ThemeSettingsV001
        internal virtual Color GetNonSelectedTabBackgroundColor()
        {
            return Color.White;
        }

        //  v001 ribbon - override in classes that inherit from ThemeSettingsV001
        internal virtual Color GetSelectedTabTextColor()
        {
            return Color.Black;
        }

        //  v001 ribbon - override in classes that inherit from ThemeSettingsV001
        internal virtual Color GetRibbonTextColor()
        {
            return Color.Black;
        }

        //  v001 ribbon - override in classes that inherit from ThemeSettingsV001
        internal virtual Color GetRibbonActiveTabBackgroundColor()
        {
            return Color.White;
        }

        //  v001 ribbon - override in classes that inherit from ThemeSettingsV001
        public virtual Color GetBehindRibbonBackgroundColor()
        {
            return Color.White;
        }
    }

    /// <summary>
    /// Overrides only two getters, turning the non-selected tab background and the area behind the
    /// ribbon AliceBlue. The remaining ribbon getters keep V001's values.
    /// </summary>
    public class ThemeSettingsV002 : ThemeSettingsV001
    {
        public Color BorderNormalColor = Color.FromArgb(209, 218, 228);
        public Color Text1Color = Color.FromArgb(113, 116, 120);
        public Color Text2Color = Color.FromArgb(51, 51, 51);
        public Color Heading2Color = Color.FromArgb(0, 136, 204);
        public Color _ribbonBackgroundCol = Color.FromArgb(88, 51, 96);

        internal override Color GetNonSelectedTabBackgroundColor()
        {
            return Color.AliceBlue;
        }

        public override Color GetBehindRibbonBackgroundColor()
        {
            return Color.AliceBlue;
        }
    }

    /// <summary>
    /// Its single V002 is created on the first read of ThemeSettings and reused after that. Its
    /// fields are public and shared, so changing one changes the theme for every later caller.
    /// </summary>
    public class ThemeState
    {
        private static ThemeSettingsV002 _themeSettings;
        public static ThemeSettingsV002 ThemeSettings
        {
            get { return _themeSettings ?? (_themeSettings = new ThemeSettingsV002()); }
        }
    }
}
