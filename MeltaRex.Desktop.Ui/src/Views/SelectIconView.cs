/*
 * Fills a large-icon list view with every key of the shared large icon image list, each item
 * showing its image with no text. btnOk_Click, which a double-click also runs, stores the image of
 * the one selected item in SelectedImage and sets DialogResult to OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Theme;

namespace MeltaRex.Desktop.Ui.Views
{
    /// <summary>
    /// Picks an icon of the folder icon library; SelectedImage stays null when none is chosen.
    /// </summary>
    public partial class SelectIconView : MeltaRexDialogBox
    {
        public SelectIconView(object args)
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            Name = "SelectIconView";
            listViewIcons.View = View.LargeIcon;
            listViewIcons.LargeImageList = ImageListManager.Icon_Large_Image_List;
            // The key serves as both item key and image key, so btnOk_Click can look the image up
            // again through ImageKey.
            foreach (string key in ImageListManager.Icon_Large_Image_List.Images.Keys)
                listViewIcons.Items.Add(key, string.Empty, key);
            listViewIcons.DoubleClick += btnOk_Click;
        }

        public Image SelectedImage { get; private set; }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // With zero or several items selected nothing happens: the dialog stays open and
            // SelectedImage keeps its value.
            if (listViewIcons.SelectedItems.Count != 1) return;
            SelectedImage = ImageListManager.Icon_Large_Image_List.Images[listViewIcons.SelectedItems[0].ImageKey];
            DialogResult = DialogResult.OK;
        }
    }
}
