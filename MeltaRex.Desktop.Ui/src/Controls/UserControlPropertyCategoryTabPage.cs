/*
 * Shows one category of document properties in a PropertyGridEx and lets the user reorder or
 * resort them through a context menu. Up and Down find the selected row's neighbour in the grid's
 * item list, swap the two property types' Type_Ordering values, save both through PropTypeUpdater
 * and refresh the document property tool window. Alphabetical and Custom write the chosen sort
 * mode into the user profile setting for this control's category, as the numeric text of a
 * PropertySort value, and then reload the property controls. Before the menu opens, that setting
 * is read back to decide whether Up and Down are shown and which sort item is checked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.UserProfile;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using WeifenLuo.WinFormsUI.Docking;
using System.ComponentModel;
using PropertyGridEx;
using ikvm.extensions;

namespace MeltaRex.Desktop.Ui.Controls
{
	public class UserControlPropertyCategoryTabPage : UserControl
	{

		/// <summary>
		/// Set by the category constructor; it picks which user profile ordering setting is read
		/// and written, and it scopes the cache lookups in Up and Down.
		/// </summary>
		internal PropType.EnumPropertyCategory _enumPropertyCategory;
		/// <summary>
		/// Its Item list holds CustomProperty rows, and each row's Description is used as the
		/// system name when its property type is looked up.
		/// </summary>
		internal PropertyGridEx.PropertyGridEx propertyGridEx;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem upToolStripMenuItem;
		private ToolStripMenuItem downToolStripMenuItem;
		private ToolStripMenuItem sortByToolStripMenuItem;
		private ToolStripMenuItem alphabeticalToolStripMenuItem;
		private ToolStripMenuItem customToolStripMenuItem;
		private IContainer components = null;

		/// <summary>
		/// The theme font is applied after InitializeComponent because the grid exists only from
		/// then on, and its designer font is Arial 8.25. This constructor also themes the whole
		/// control, which the category constructor does not, and it leaves the category at its
		/// default value.
		/// </summary>
		public UserControlPropertyCategoryTabPage()
		{
			InitializeComponent();
			SetTheme();
			((ThemeSettingsV001)ThemeState.ThemeSettings).SetThemeForUc(this);
		}

		public UserControlPropertyCategoryTabPage(PropType.EnumPropertyCategory enumPropertyCategory)
		{
			_enumPropertyCategory = enumPropertyCategory;
			InitializeComponent();
			SetTheme();
		}

		/// <summary>
		/// Replaces the grid's designer font with the theme's text font.
		/// </summary>
		void SetTheme()
		{
			propertyGridEx.Font = ((ThemeSettingsV001)ThemeState.ThemeSettings).GetTextFont();
		}

		/// <summary>
		/// Disables the whole context menu, so Sort by becomes unavailable along with Up and Down.
		/// </summary>
		internal void DisableMoveIndexMenu()
		{
			contextMenuStrip1.Enabled = false;
		}

		internal void EnableMoveIndexMenu()
		{
			contextMenuStrip1.Enabled = true;
		}

		/// <summary>
		/// currentName trails one item behind the loop. When the loop reaches the selected row,
		/// selectedProp is therefore the row above and thisProp is the selected row. With orderings
		/// 3 above and 7 selected, the row above becomes 7 and the selected row becomes 3. Nothing
		/// is written if the selected row is first, is not in the list, or shares its Description
		/// with the row above.
		/// </summary>
		private void upToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var selected = propertyGridEx.SelectedGridItem;
			if (selected == null || selected.PropertyDescriptor == null)
				return;
			BLDocumentManager manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
			String targetName = selected.PropertyDescriptor.Description;
			String currentName = selected.PropertyDescriptor.Description;
			// Starting currentName at the target's own name stops a first-row target from being
			// swapped with itself.
			foreach (CustomProperty item in propertyGridEx.Item)
			{
				String thisName = item.Description;
				if (thisName == targetName)
					if (thisName != currentName)
					{
						var selectedProp = manager.Read_Document_Property_Type_BySystemName_FromCache(currentName,
							PropType.Static_Type_Enum.ALL, _enumPropertyCategory);
						var thisProp = manager.Read_Document_Property_Type_BySystemName_FromCache(thisName,
							PropType.Static_Type_Enum.ALL, _enumPropertyCategory);

						int temp = thisProp.Type_Ordering;
						int selTempo = selectedProp.Type_Ordering;

						// Equal orderings such as 5 and 5 become 5 for the neighbour and 4 for the
						// selected item.
						if (temp == selTempo)
							selTempo = temp - 1;

						selectedProp.Type_Ordering = temp;
						thisProp.Type_Ordering = selTempo;

						// The selected row is saved first and the row above second; the break
						// limits the swap to the first row whose Description matches.
						var selUpdater = new PropTypeUpdater((DesktopContextBase.CurrentSession), thisProp);
						selUpdater.Execute();

						var updater = new PropTypeUpdater(DesktopContextBase.CurrentSession, selectedProp);
						updater.Execute();
						break;
					}
				currentName = thisName;
			}
			// The refresh runs even when no swap was written.
			FormManager.Refresh_Form_ToolWindow_DocumentProperty();
			

		}

		/// <summary>
		/// found is set on the selected row, and on the next iteration that row is swapped with the
		/// row after it. By then selectedName holds the selected row's name, because it was
		/// assigned at the end of the previous iteration. With 4 selected and 9 below, the selected
		/// row becomes 9 and the one below becomes 4. If the selected row is last or not in the
		/// list, the loop ends without writing.
		/// </summary>
		private void downToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var selected = propertyGridEx.SelectedGridItem;
			if (selected == null || selected.PropertyDescriptor == null)
				return;
			BLDocumentManager manager = new BLDocumentManager(DesktopContextBase.CurrentSession);

			String targetName = selected.PropertyDescriptor.Description;
			String selectedName = selected.PropertyDescriptor.Description;

			bool found = false;
			foreach (CustomProperty item in propertyGridEx.Item)
			{
				String thisName = item.Description;
				if (found)
				{
					var selectedProp = manager.Read_Document_Property_Type_BySystemName_FromCache(selectedName,
						PropType.Static_Type_Enum.ALL, _enumPropertyCategory);

					var thisProp = manager.Read_Document_Property_Type_BySystemName_FromCache(thisName,
						PropType.Static_Type_Enum.ALL, _enumPropertyCategory);

					int temp = thisProp.Type_Ordering;
					int selTempo = selectedProp.Type_Ordering;

					// Equal orderings such as 5 and 5 become 6 for the selected item and 5 for the
					// one below.
					if (temp == selTempo)
						temp = selTempo + 1;

					selectedProp.Type_Ordering = temp;
					thisProp.Type_Ordering = selTempo;

					// The row below is saved before the selected row.
					var updater = new PropTypeUpdater((DesktopContextBase.CurrentSession), thisProp);
					updater.Execute();

					var selUpdater = new PropTypeUpdater(DesktopContextBase.CurrentSession, selectedProp);
					selUpdater.Execute();
					break;
				}

				if (thisName == targetName)
					found = true;
				selectedName = thisName;
			}
			FormManager.Refresh_Form_ToolWindow_DocumentProperty();
		}

		/// <summary>
		/// Stores the numeric text of PropertySort.Alphabetical in this category's ordering
		/// setting. A category with no matching setting throws ArgumentOutOfRangeException before
		/// anything is reloaded.
		/// </summary>
		private void alphabeticalToolStripMenuItem_Click(object sender, EventArgs e)
		{
			switch (_enumPropertyCategory)
			{
				case PropType.EnumPropertyCategory.DocumentInfo:
					DesktopContextBase.CurrentSession.UserProfileSettings.OrderingDocumentInfoProperties = ((byte)PropertySort.Alphabetical).ToString();
					break;
				case PropType.EnumPropertyCategory.FileMetaData:
					DesktopContextBase.CurrentSession.UserProfileSettings.OrderingFileMetaDataProperties = ((byte)PropertySort.Alphabetical).ToString();
					break;
				case PropType.EnumPropertyCategory.EmailMetaData:
					DesktopContextBase.CurrentSession.UserProfileSettings.OrderingEmailMetaDataProperties = ((byte)PropertySort.Alphabetical).ToString();
					break;
				case PropType.EnumPropertyCategory.FormStormMetaData:
					DesktopContextBase.CurrentSession.UserProfileSettings.OrderingFormStormMetaDataProperties = ((byte)PropertySort.Alphabetical).ToString();
					break;
				case PropType.EnumPropertyCategory.ExternalMetaData:
					DesktopContextBase.CurrentSession.UserProfileSettings.OrderingExternalMetaDataProperties = ((byte)PropertySort.Alphabetical).ToString();
					break;
				case PropType.EnumPropertyCategory.SubProperty:
					DesktopContextBase.CurrentSession.UserProfileSettings.OrderingSubPropertyProperties = ((byte)PropertySort.Alphabetical).ToString();
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
			FormManager.ReloadPropsControls();
		}

		/// <summary>
		/// Works like the alphabetical handler but stores PropertySort.NoSort, which is the only
		/// mode under which the Opening handler shows Up and Down.
		/// </summary>
		private void customToolStripMenuItem_Click(object sender, EventArgs e)
		{
			switch (_enumPropertyCategory)
			{
				case PropType.EnumPropertyCategory.DocumentInfo:
					DesktopContextBase.CurrentSession.UserProfileSettings.OrderingDocumentInfoProperties = ((byte)PropertySort.NoSort).ToString();
					break;
				case PropType.EnumPropertyCategory.FileMetaData:
					DesktopContextBase.CurrentSession.UserProfileSettings.OrderingFileMetaDataProperties = ((byte)PropertySort.NoSort).ToString();
					break;
				case PropType.EnumPropertyCategory.EmailMetaData:
					DesktopContextBase.CurrentSession.UserProfileSettings.OrderingEmailMetaDataProperties = ((byte)PropertySort.NoSort).ToString();
					break;
				case PropType.EnumPropertyCategory.FormStormMetaData:
					DesktopContextBase.CurrentSession.UserProfileSettings.OrderingFormStormMetaDataProperties = ((byte)PropertySort.NoSort).ToString();
					break;
				case PropType.EnumPropertyCategory.ExternalMetaData:
					DesktopContextBase.CurrentSession.UserProfileSettings.OrderingExternalMetaDataProperties = ((byte)PropertySort.NoSort).ToString();
					break;
				case PropType.EnumPropertyCategory.SubProperty:
					DesktopContextBase.CurrentSession.UserProfileSettings.OrderingSubPropertyProperties = ((byte)PropertySort.NoSort).ToString();
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
			FormManager.ReloadPropsControls();
		}

		/// <summary>
		/// Reads the stored sort mode for this category each time the menu is about to open and
		/// adjusts the menu items to match it.
		/// </summary>
		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			Object val = PropertySort.NoSort;
			switch (_enumPropertyCategory)
			{
				case PropType.EnumPropertyCategory.DocumentInfo:
					val = DesktopContextBase.CurrentSession.UserProfileSettings.OrderingDocumentInfoProperties;
					break;
				case PropType.EnumPropertyCategory.FileMetaData:
					val = DesktopContextBase.CurrentSession.UserProfileSettings.OrderingFileMetaDataProperties;
					break;
				case PropType.EnumPropertyCategory.EmailMetaData:
					val = DesktopContextBase.CurrentSession.UserProfileSettings.OrderingEmailMetaDataProperties;
					break;
				case PropType.EnumPropertyCategory.FormStormMetaData:
					val = DesktopContextBase.CurrentSession.UserProfileSettings.OrderingFormStormMetaDataProperties;
					break;
				case PropType.EnumPropertyCategory.ExternalMetaData:
					val = DesktopContextBase.CurrentSession.UserProfileSettings.OrderingExternalMetaDataProperties;
					break;
				case PropType.EnumPropertyCategory.SubProperty:
					val = DesktopContextBase.CurrentSession.UserProfileSettings.OrderingSubPropertyProperties;
					break;

			}
			// The setting is parsed as a byte and then cast, so it must hold the numeric text
			// written by the click handlers: "0" gives NoSort and "1" gives Alphabetical.
			var order = (PropertySort)byte.Parse(val.toString());
			var noSort = order == PropertySort.NoSort;
			var alpha = order == PropertySort.Alphabetical;

			// Items[0] and Items[1] are Up and Down only because of the order used in AddRange in
			// InitializeComponent, so reordering the menu changes which items are hidden here.
			contextMenuStrip1.Items[0].Visible = noSort;
			contextMenuStrip1.Items[1].Visible = noSort;
			customToolStripMenuItem.Checked = noSort;
			alphabeticalToolStripMenuItem.Checked = alpha;
		}

		/// <summary>
		/// Disposes the designer components container, which owns the context menu, before
		/// disposing the base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Docks the grid to fill the control and hides its toolbar and help pane, so moving and
		/// sorting are reached only through the attached context menu. The menu's Opening event and
		/// each item's Click event are wired here to the handlers above.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(UserControlPropertyCategoryTabPage));
			this.propertyGridEx = new PropertyGridEx.PropertyGridEx();
			this.contextMenuStrip1 = new ContextMenuStrip(this.components);
			this.upToolStripMenuItem = new ToolStripMenuItem();
			this.downToolStripMenuItem = new ToolStripMenuItem();
			this.sortByToolStripMenuItem = new ToolStripMenuItem();
			this.alphabeticalToolStripMenuItem = new ToolStripMenuItem();
			this.customToolStripMenuItem = new ToolStripMenuItem();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// propertyGridEx
			// 
			this.propertyGridEx.ContextMenuStrip = this.contextMenuStrip1;
			this.propertyGridEx.DocCommentDescription.AccessibleName = "";
			this.propertyGridEx.DocCommentDescription.AutoEllipsis = true;
			this.propertyGridEx.DocCommentDescription.Cursor = Cursors.Default;
			this.propertyGridEx.DocCommentDescription.Location = new Point(3, 20);
			this.propertyGridEx.DocCommentDescription.Name = "";
			this.propertyGridEx.DocCommentDescription.Size = new Size(0, 57);
			this.propertyGridEx.DocCommentDescription.TabIndex = 1;
			this.propertyGridEx.DocCommentImage = null;
			this.propertyGridEx.DocCommentTitle.Cursor = Cursors.Default;
			this.propertyGridEx.DocCommentTitle.Font = new Font("Arial", 8.25F, FontStyle.Bold);
			this.propertyGridEx.DocCommentTitle.Location = new Point(3, 3);
			this.propertyGridEx.DocCommentTitle.Name = "";
			this.propertyGridEx.DocCommentTitle.Size = new Size(0, 0);
			this.propertyGridEx.DocCommentTitle.TabIndex = 0;
			this.propertyGridEx.DocCommentTitle.UseMnemonic = false;
			this.propertyGridEx.Dock = DockStyle.Fill;
			this.propertyGridEx.DrawFlatToolbar = true;
			this.propertyGridEx.Font = new Font("Arial", 8.25F);
			this.propertyGridEx.HelpVisible = false;
			this.propertyGridEx.Location = new Point(0, 0);
			this.propertyGridEx.Name = "propertyGridEx";
			this.propertyGridEx.SelectedObject = resources.GetObject("propertyGridEx.SelectedObject");
			this.propertyGridEx.ShowCustomProperties = true;
			this.propertyGridEx.Size = new Size(150, 150);
			this.propertyGridEx.TabIndex = 4;
			this.propertyGridEx.ToolbarVisible = false;
			this.propertyGridEx.ToolStrip.AccessibleName = "ToolBar";
			this.propertyGridEx.ToolStrip.AccessibleRole = AccessibleRole.ToolBar;
			this.propertyGridEx.ToolStrip.AllowItemReorder = true;
			this.propertyGridEx.ToolStrip.AllowMerge = false;
			this.propertyGridEx.ToolStrip.AutoSize = false;
			this.propertyGridEx.ToolStrip.CanOverflow = false;
			this.propertyGridEx.ToolStrip.Dock = DockStyle.None;
			this.propertyGridEx.ToolStrip.GripStyle = ToolStripGripStyle.Hidden;
			this.propertyGridEx.ToolStrip.Location = new Point(0, 1);
			this.propertyGridEx.ToolStrip.Name = "";
			this.propertyGridEx.ToolStrip.Padding = new Padding(2, 0, 1, 0);
			this.propertyGridEx.ToolStrip.Size = new Size(150, 25);
			this.propertyGridEx.ToolStrip.TabIndex = 1;
			this.propertyGridEx.ToolStrip.TabStop = true;
			this.propertyGridEx.ToolStrip.Text = "PropertyGridToolBar";
			this.propertyGridEx.ToolStrip.Visible = false;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
				this.upToolStripMenuItem,
				this.downToolStripMenuItem,
				this.sortByToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new Size(153, 92);
			this.contextMenuStrip1.Opening += new CancelEventHandler(this.contextMenuStrip1_Opening);
			// 
			// upToolStripMenuItem
			// 
			this.upToolStripMenuItem.Name = "upToolStripMenuItem";
			this.upToolStripMenuItem.Size = new Size(152, 22);
			this.upToolStripMenuItem.Text = "Up";
			this.upToolStripMenuItem.Click += new EventHandler(this.upToolStripMenuItem_Click);
			// 
			// downToolStripMenuItem
			// 
			this.downToolStripMenuItem.Name = "downToolStripMenuItem";
			this.downToolStripMenuItem.Size = new Size(152, 22);
			this.downToolStripMenuItem.Text = "Down";
			this.downToolStripMenuItem.Click += new EventHandler(this.downToolStripMenuItem_Click);
			// 
			// sortByToolStripMenuItem
			// 
			this.sortByToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
				this.alphabeticalToolStripMenuItem,
				this.customToolStripMenuItem});
			this.sortByToolStripMenuItem.Name = "sortByToolStripMenuItem";
			this.sortByToolStripMenuItem.Size = new Size(152, 22);
			this.sortByToolStripMenuItem.Text = "Sort by";
			// 
			// alphabeticalToolStripMenuItem
			// 
			this.alphabeticalToolStripMenuItem.Name = "alphabeticalToolStripMenuItem";
			this.alphabeticalToolStripMenuItem.Size = new Size(140, 22);
			this.alphabeticalToolStripMenuItem.Text = "Alphabetical";
			this.alphabeticalToolStripMenuItem.Click += new EventHandler(this.alphabeticalToolStripMenuItem_Click);
			// 
			// customToolStripMenuItem
			// 
			this.customToolStripMenuItem.Name = "customToolStripMenuItem";
			this.customToolStripMenuItem.Size = new Size(140, 22);
			this.customToolStripMenuItem.Text = "Custom";
			this.customToolStripMenuItem.Click += new EventHandler(this.customToolStripMenuItem_Click);
			// 
			// UserControlPropertyCategoryTabPage
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.propertyGridEx);
			this.Name = "UserControlPropertyCategoryTabPage";
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
