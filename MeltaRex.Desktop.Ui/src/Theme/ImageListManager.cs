/*
 * Keeps application-wide image lists for small, medium and large icons and for the tree
 * expand/collapse glyphs, and fills them from images embedded in the resources assembly.
 * InitalizeLists must run first: it creates every list and then preloads the coloured folder icons
 * and the theme's default images, because all other methods use the static lists, which start out
 * null. Name lookups load an embedded image on first request and return its position among the
 * list's keys, which is -1 when no resource matched. Node and property-value icons are stored
 * under "NodeID:" or "ValueID:" plus the id in all three lists, or, when a system icon name is
 * set, only recorded in an id-keyed dictionary.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MeltaRex.Desktop.Resources;
using MeltaRex.Desktop.Resources.Properties;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Controls;

namespace MeltaRex.Desktop.Ui.Theme
{
    public class ImageListManager
    {

        public static ImageList Icon_Small_Image_List { get; set; }
        public static ImageList Icon_Medium_Image_List { get; set; }
        public static ImageList Icon_Large_Image_List { get; set; }
        public static ImageList TreeStateImageList { get; set; }
        /// <summary>
        /// Holds the system icon name for each Value_ID whose icon is named rather than supplied as
        /// image data; an id present here counts as already registered in
        /// Update_Image_Lists_ByPropertyValueId.
        /// </summary>
        public static Dictionary<long, string> PropertyValue_To_System_Icon_Dictionary
        {
            // Dictionary used to save lookups against the image library for system icons
            get { return _PropertyValue_To_System_Icon_Dictionary; }
            set { _PropertyValue_To_System_Icon_Dictionary = value; }
        }
        /// <summary>
        /// Holds the system icon name for each Node_ID whose icon is named rather than supplied as
        /// image data; an id present here counts as already registered in
        /// Update_Image_Lists_ByGroupNodeId.
        /// </summary>
        public static Dictionary<long, string> Node_To_System_Icon_Dictionary
        {
            // Dictionary used to save lookups against the image library for system icons
            get { return _Node_To_System_Icon_Dictionary; }
            set { _Node_To_System_Icon_Dictionary = value; }
        }

        //----------------------------------------------
        static Dictionary<long, string> _PropertyValue_To_System_Icon_Dictionary = new Dictionary<long, string>();
        static Dictionary<long, string> _Node_To_System_Icon_Dictionary = new Dictionary<long, string>();

        #region Tree View State

        /// <summary>
        /// Gets the image index for the expand image in the tree state image list.
        /// </summary>
        internal static int GetTreeStateExpandImageIndex()
        {
            // Index 0 holds the expand image because LoadDefaultFolderTreeImages adds
            // ExpandImageName first into the freshly created TreeStateImageList; reordering those
            // adds would break these constants.
            return 0;
        }

        /// <summary>
        /// Gets the image index for the collapse image in the tree state image list.
        /// </summary>
        internal static int GetTreeStateCollapseImageIndex()
        {
            // Index 1 matches the second add, CollapseImageName, in LoadDefaultFolderTreeImages.
            return 1;
        }

        private static void InitalizeTreeStateLibrary()
        {
            TreeStateImageList = new ImageList();
            // Images added later are scaled by the ImageList to this 8 by 8 size.
            TreeStateImageList.ImageSize = new Size(8, 8);
            TreeStateImageList.ColorDepth = ColorDepth.Depth32Bit;
            TreeStateImageList.TransparentColor = Color.Transparent;
        }

        #endregion Tree View State

        #region Icons

        /// <summary>
        /// Order matters: the four Initalize calls create the lists that LoadColouredFolderImages
        /// and LoadDefaultFolderTreeImages then add into, so the coloured folders take the first
        /// indices of each icon list.
        /// </summary>
        public static void InitalizeLists()
        {
            InitalizeFolderSmallIconLibrary();
            InitalizeFolderMediumIconLibrary();
            InitalizeFolderLargeIconLibrary();
            InitalizeTreeStateLibrary();
            LoadColouredFolderImages();
            LoadDefaultFolderTreeImages();
        }

        private static void LoadDefaultFolderTreeImages()
        {
            // The cast throws InvalidCastException unless the current theme settings are a
            // ThemeSettingsV001.
            var themeSettings = (ThemeSettingsV001)ThemeState.ThemeSettings;

            // Each default image name N is looked up as RootNamespace + ".Resources.Office2013." +
            // N and added under the key N to the small list only, not to the medium or large
            // lists.
            Icon_Small_Image_List.Images.Add(themeSettings.DefaultFolderImageName,
                                             ImageListManager.LoadImageFromResources("Office2013." + themeSettings.DefaultFolderImageName, null));
            Icon_Small_Image_List.Images.Add(themeSettings.DefaultPropertyFolderImageName,
                                             ImageListManager.LoadImageFromResources("Office2013." + themeSettings.DefaultPropertyFolderImageName, null));
            Icon_Small_Image_List.Images.Add(themeSettings.DefaultPropertyTypeFolderImageName,
                                             ImageListManager.LoadImageFromResources("Office2013." + themeSettings.DefaultPropertyTypeFolderImageName, null));
            Icon_Small_Image_List.Images.Add(themeSettings.DefaultRecyclerFolderImageName,
                                             ImageListManager.LoadImageFromResources("Office2013." + themeSettings.DefaultRecyclerFolderImageName, null));
            Icon_Small_Image_List.Images.Add(themeSettings.DefaultIndexQueueFolderImageName,
                                             ImageListManager.LoadImageFromResources("Office2013." + themeSettings.DefaultIndexQueueFolderImageName, null));

            Icon_Small_Image_List.Images.Add(themeSettings.DefaultPropertyNotDefinedImageName,
                                 ImageListManager.LoadImageFromResources("Office2013." + themeSettings.DefaultPropertyNotDefinedImageName, null));
            Icon_Small_Image_List.Images.Add(themeSettings.DefaultPropertyDefinedImageName,
                                 ImageListManager.LoadImageFromResources("Office2013." + themeSettings.DefaultPropertyDefinedImageName, null));


            // These two adds fix the expand image at index 0 and the collapse image at index 1, as
            // the index getters above expect.
            TreeStateImageList.Images.Add(themeSettings.ExpandImageName,
                                             ImageListManager.LoadImageFromResources("Office2013." + themeSettings.ExpandImageName, null));
            TreeStateImageList.Images.Add(themeSettings.CollapseImageName,
                                             ImageListManager.LoadImageFromResources("Office2013." + themeSettings.CollapseImageName, null));
        }

        private static void InitalizeFolderSmallIconLibrary()
        {
            Icon_Small_Image_List = new ImageList();
            // The list's ImageSize is 16 by 18 rather than square, so every small image is drawn
            // at that size.
            Icon_Small_Image_List.ImageSize = new Size(16, 18);
            Icon_Small_Image_List.ColorDepth = ColorDepth.Depth32Bit;
            Icon_Small_Image_List.TransparentColor = Color.Transparent;
        }

        /// <summary>
        /// Preloads each colour into all three icon lists; a name with no matching embedded
        /// resource is skipped silently.
        /// </summary>
        private static void LoadColouredFolderImages()
        {
            LoadColouredFoldersByName("Folder-black");
            LoadColouredFoldersByName("Folder-blue");
            LoadColouredFoldersByName("Folder-brown");
            LoadColouredFoldersByName("Folder-darkblue");
            LoadColouredFoldersByName("Folder-gray");
            LoadColouredFoldersByName("Folder-green");
            LoadColouredFoldersByName("Folder-IndexQueue");
            LoadColouredFoldersByName("Folder-lightblue");
            LoadColouredFoldersByName("Folder-lime");
            LoadColouredFoldersByName("Folder-magenta");
            LoadColouredFoldersByName("Folder-orange");
            LoadColouredFoldersByName("Folder-pink");
            LoadColouredFoldersByName("Folder-purple");
            LoadColouredFoldersByName("Folder-Recycler");
            LoadColouredFoldersByName("Folder-red");
            LoadColouredFoldersByName("Folder-silver");
            LoadColouredFoldersByName("Folder-yellowbright");
        }

        private static void LoadColouredFoldersByName(string folderName)
        {
            // The returned indexes are discarded; the calls are made only for their side effect of
            // loading the image into each list.
            GetSmallImageIndexByName(folderName);
            GetMediumImageIndexByName(folderName);
            GetLargeImageIndexByName(folderName);
        }

        /// <summary>
        /// Gets the image index from image list.
        /// </summary>
        /// <param name="imageName"></param>
        /// <returns></returns>
        public static int GetSmallImageIndexByName(string imageName)
        {
            // On a miss the image is loaded once and stored under its name; if neither an .ico nor
            // a .png resource exists, nothing is added and IndexOf returns -1.
            if (!Icon_Small_Image_List.Images.Keys.Contains(imageName))
                LoadFolderSmallIconByName(imageName);

            return Icon_Small_Image_List.Images.Keys.IndexOf(imageName);
        }

        /// <summary>
        /// Tries .ico before .png: for "Folder-red" it first opens RootNamespace +
        /// ".Resources.Icons.Small.Folder-red.ico" and falls back to the same name ending in
        /// ".png".
        /// </summary>
        internal static void LoadFolderSmallIconByName(string imageName)
        {
            var currentAssembly = Assembly.GetAssembly(typeof(Resources.Properties.Resources));
            var sourceResourceMask = ResourceGetter.RootNamespace + ".Resources.Icons.Small." + imageName + ".ico";
            var stream = currentAssembly.GetManifestResourceStream(sourceResourceMask);
            if (stream != null)
                Icon_Small_Image_List.Images.Add(imageName, new Icon(stream));
            else
            {
                sourceResourceMask = ResourceGetter.RootNamespace + ".Resources.Icons.Small." + imageName + ".png";
                stream = currentAssembly.GetManifestResourceStream(sourceResourceMask);
                if (stream != null)
                    Icon_Small_Image_List.Images.Add(imageName, Image.FromStream(stream));
            }
        }

        /// <summary>
        /// Gets the image index from image list.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static int GetMediumImageIndexByName(string fileName)
        {
            // Same load-on-miss pattern as the small list, returning -1 when no medium resource
            // exists.
            if (!Icon_Medium_Image_List.Images.Keys.Contains(fileName))
                LoadFolderMediumIconByName(fileName);

            return Icon_Medium_Image_List.Images.Keys.IndexOf(fileName);
        }

        internal static void LoadFolderMediumIconByName(string imageName)
        {
            var currentAssembly = Assembly.GetAssembly(typeof(Resources.Properties.Resources));
            // Medium icons are looked up only as .png, under Icons.Medium.
            var sourceResourceMask = ResourceGetter.RootNamespace + ".Resources.Icons.Medium." + imageName + ".png";
            var stream = currentAssembly.GetManifestResourceStream(sourceResourceMask);
            if (stream != null)
                Icon_Medium_Image_List.Images.Add(imageName, Image.FromStream(stream));
        }

        /// <summary>
        /// Gets the image index from image list.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static int GetLargeImageIndexByName(string fileName)
        {
            // Same load-on-miss pattern, returning -1 when no large resource exists.
            if (!Icon_Large_Image_List.Images.Keys.Contains(fileName))
                LoadFolderLargeIconByName(fileName);

            return Icon_Large_Image_List.Images.Keys.IndexOf(fileName);
        }

        internal static void LoadFolderLargeIconByName(string imageName)
        {
            var currentAssembly = Assembly.GetAssembly(typeof(Resources.Properties.Resources));
            // Large icons are looked up only as .png, under Icons.Large.
            var sourceResourceMask = ResourceGetter.RootNamespace + ".Resources.Icons.Large." + imageName + ".png";
            var stream = currentAssembly.GetManifestResourceStream(sourceResourceMask);
            if (stream != null)
                Icon_Large_Image_List.Images.Add(imageName, Image.FromStream(stream));
        }

        private static void InitalizeFolderMediumIconLibrary()
        {
            Icon_Medium_Image_List = new ImageList();
            // Medium images are scaled to 126 by 126, large ones to 192 by 192.
            Icon_Medium_Image_List.ImageSize = new Size(126,126);
            Icon_Medium_Image_List.ColorDepth = ColorDepth.Depth32Bit;
            Icon_Medium_Image_List.TransparentColor = Color.Transparent;
        }

        private static void InitalizeFolderLargeIconLibrary()
        {
            Icon_Large_Image_List = new ImageList();
            Icon_Large_Image_List.ImageSize = new Size(192, 192);
            Icon_Large_Image_List.ColorDepth = ColorDepth.Depth32Bit;
            Icon_Large_Image_List.TransparentColor = Color.Transparent;
        }

        #endregion Icons



        /// <summary>
        /// Updates the image lists - Small, Medium and Large Icons, with NodeIcon Imagery.
        ///  Used to support switching between Incon views
        /// </summary>
        public static void Update_Image_Lists_ByGroupNodeId(DocNode groupNode, bool forceUpdate)
        {
            // A node counts as new only if the small list has no "NodeID:" key for it and the
            // dictionary has no entry; the small list stands in for all three because they are
            // filled together.
            if (!ImageListManager.Icon_Small_Image_List.Images.ContainsKey("NodeID:" + groupNode.Node_ID) && !Node_To_System_Icon_Dictionary.ContainsKey(groupNode.Node_ID))
            {
                // Without a system name, the node's image is added under one shared key to each
                // list, so the key resolves in whichever list a view uses. Otherwise only the name
                // is recorded and no image is stored.
                if (string.IsNullOrEmpty(groupNode.NodeIcon.Default_Node_System_Name))
                {
                    ImageList[] imageListArray = new ImageList[]                         {
                        ImageListManager.Icon_Small_Image_List,
                        ImageListManager.Icon_Medium_Image_List,
                        ImageListManager.Icon_Large_Image_List
                    };
                    foreach (var imageList in imageListArray)
                        imageList.Images.Add("NodeID:" + groupNode.Node_ID, groupNode.NodeIcon.Node_Icon_Data);
                }
                else
                    Node_To_System_Icon_Dictionary.Add(groupNode.Node_ID, groupNode.NodeIcon.Default_Node_System_Name ?? "");
            }
            else if (forceUpdate)
            {
                // Replacing an entry looks it up by key in each list; an entry not yet there as an
                // image is added instead.
                if (groupNode.NodeIcon.Node_Icon_Data != null)
                {
                    // With forceUpdate, image data replaces or adds the entry in every list.
                    // Without image data, the dictionary indexer adds or overwrites the system
                    // name, so repeated calls do not throw.
                    int imageIndex;
                    ImageList[] imageListArray = new ImageList[]  {
                        ImageListManager.Icon_Small_Image_List,
                        ImageListManager.Icon_Medium_Image_List,
                        ImageListManager.Icon_Large_Image_List
                    };
                    foreach (var imageList in imageListArray)
                    {
                        // IndexOfKey returns -1 when the key is absent, which sends the loop to
                        // Add instead of replacing.
                        imageIndex = imageList.Images.IndexOfKey("NodeID:" + groupNode.Node_ID);
                        if (imageIndex >= 0)
                            imageList.Images[imageIndex] = groupNode.NodeIcon.Node_Icon_Data;
                        else
                            imageList.Images.Add("NodeID:" + groupNode.Node_ID, groupNode.NodeIcon.Node_Icon_Data);
                    }
                }
                else
                    Node_To_System_Icon_Dictionary[groupNode.Node_ID] = groupNode.NodeIcon.Default_Node_System_Name ?? "";
            }
        }

            /// <summary>
            /// Updates the image lists - Small, Medium and Large Icons, with PropertyValue Imagery.
            ///  Used to support switching between Incon views
            /// </summary>
        public static void Update_Image_Lists_ByPropertyValueId(PropValue propertyValue, bool forceUpdate)
        {
            // Mirrors the node logic with "ValueID:" keys: the small list and
            // PropertyValue_To_System_Icon_Dictionary together decide whether the value is already
            // registered.
            if (!ImageListManager.Icon_Small_Image_List.Images.ContainsKey("ValueID:" + propertyValue.Value_ID) && !PropertyValue_To_System_Icon_Dictionary.ContainsKey(propertyValue.Value_ID))
            {
                if (string.IsNullOrEmpty(propertyValue.IconSystemName))
                {
                    // byteArrayToImage runs once per list, so each list receives its own Image
                    // decoded from IconData.
                    ImageList[] imageListArray = new ImageList[]  {
                        ImageListManager.Icon_Small_Image_List,
                        ImageListManager.Icon_Medium_Image_List,
                        ImageListManager.Icon_Large_Image_List
                    };
                    foreach (var imageList in imageListArray)
                    {
                        imageList.Images.Add("ValueID:" + propertyValue.Value_ID, byteArrayToImage(propertyValue.IconData));
                    }
                }
                else
                    PropertyValue_To_System_Icon_Dictionary.Add(propertyValue.Value_ID, propertyValue.IconSystemName ?? "");
            }
            else if (forceUpdate)
            {
                // With IconData present, each list's "ValueID:" entry is replaced or added;
                // otherwise the system name is written into the dictionary by indexer, adding or
                // overwriting it.
                if (propertyValue.IconData != null)
                {
                    int imageIndex;
                    ImageList[] imageListArray = new ImageList[]  {
                        ImageListManager.Icon_Small_Image_List,
                        ImageListManager.Icon_Medium_Image_List,
                        ImageListManager.Icon_Large_Image_List
                    };
                    foreach (var imageList in imageListArray)
                    {
                        imageIndex = imageList.Images.IndexOfKey("ValueID:" + propertyValue.Value_ID);
                        if (imageIndex >= 0)
                            imageList.Images[imageIndex] = byteArrayToImage(propertyValue.IconData);
                        else
                            imageList.Images.Add("ValueID:" + propertyValue.Value_ID, byteArrayToImage(propertyValue.IconData));
                    }
                }
                else
                    PropertyValue_To_System_Icon_Dictionary[propertyValue.Value_ID] = propertyValue.IconSystemName ?? "";
            }
        }


        /// <summary>
        /// Wraps the bytes in a MemoryStream and decodes them with Image.FromStream. The stream is
        /// left open because GDI+ requires the source stream to stay alive while the image is used.
        /// </summary>
        public static Image byteArrayToImage(Byte[] byteArrayIn)
        {
            MemoryStream ms = new MemoryStream(byteArrayIn);
            return Image.FromStream(ms);
        }

        internal static Image LoadImageFromResources(string imagefilename, Color? transparentColor)
        {
            var currentAssembly = Assembly.GetAssembly(typeof(Resources.Properties.Resources));
            var imageName = imagefilename;
            // The manifest name is RootNamespace + ".Resources." + imagefilename, so callers pass
            // the path below Resources, for example "Office2013." + a theme image name.
            var stream = currentAssembly.GetManifestResourceStream(ResourceGetter.RootNamespace + ".Resources." + imageName);
            if (stream != null)
            {
                // Copying into a new Bitmap gives an image that no longer depends on the resource
                // stream, and MakeTransparent is then applied to that copy. A missing resource
                // returns null instead.
                var theImage = new Bitmap(Image.FromStream(stream));
                if (transparentColor != null)
                    theImage.MakeTransparent(transparentColor.Value);
                return theImage;
            }
            return null;
        }
    }
}
