// Stand-in for the RichTextBoxExtended control (the library is not served): a RichTextBox under a
// tool bar whose buttons, chosen by the Show* switches, format the selection or stamp it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RichTextBoxExtended
{
    public enum StampActions { EditedBy, DateTime, EditDateTime, Custom }

    public class RichTextBoxExtended : UserControl
    {
        public RichTextBoxExtended()
        {
            RichTextBox = new RichTextBox { Dock = DockStyle.Fill };
            Toolbar = new ToolBar { Dock = DockStyle.Top, Appearance = ToolBarAppearance.Flat, ShowToolTips = true };
            Toolbar.ButtonClick += (s, e) => Apply((string)e.Button.Tag);
            Controls.Add(RichTextBox);
            Controls.Add(Toolbar);
            StampColor = Color.Blue;
        }

        public RichTextBox RichTextBox { get; private set; }
        public ToolBar Toolbar { get; private set; }
        public StampActions StampAction { get; set; }
        public Color StampColor { get; set; }

        public bool AcceptsTab { get { return RichTextBox.AcceptsTab; } set { RichTextBox.AcceptsTab = value; } }
        public bool AutoWordSelection { get { return RichTextBox.AutoWordSelection; } set { RichTextBox.AutoWordSelection = value; } }
        public bool DetectURLs { get { return RichTextBox.DetectUrls; } set { RichTextBox.DetectUrls = value; } }
        public bool ReadOnly { get { return RichTextBox.ReadOnly; } set { RichTextBox.ReadOnly = value; } }

        public bool ShowBold { set { Show("Bold", value); } }
        public bool ShowItalic { set { Show("Italic", value); } }
        public bool ShowUnderline { set { Show("Underline", value); } }
        public bool ShowStrikeout { set { Show("Strikeout", value); } }
        public bool ShowLeftJustify { set { Show("Left", value); } }
        public bool ShowCenterJustify { set { Show("Center", value); } }
        public bool ShowRightJustify { set { Show("Right", value); } }
        public bool ShowFont { set { Show("Font", value); } }
        public bool ShowFontSize { set { Show("Size", value); } }
        public bool ShowColors { set { Show("Color", value); } }
        public bool ShowCut { set { Show("Cut", value); } }
        public bool ShowCopy { set { Show("Copy", value); } }
        public bool ShowPaste { set { Show("Paste", value); } }
        public bool ShowUndo { set { Show("Undo", value); } }
        public bool ShowRedo { set { Show("Redo", value); } }
        public bool ShowOpen { set { Show("Open", value); } }
        public bool ShowSave { set { Show("Save", value); } }
        public bool ShowStamp { set { Show("Stamp", value); } }
        public bool ShowToolBarText { set { foreach (ToolBarButton b in Toolbar.Buttons) b.Text = value ? (string)b.Tag : ((string)b.Tag).Substring(0, 1); } }

        private void Show(string action, bool visible)
        {
            foreach (ToolBarButton b in Toolbar.Buttons)
                if ((string)b.Tag == action)
                {
                    b.Visible = visible;
                    return;
                }
            Toolbar.Buttons.Add(new ToolBarButton(action.Substring(0, 1)) { Tag = action, ToolTipText = action, Visible = visible });
        }

        private void Apply(string action)
        {
            var box = RichTextBox;
            var font = box.SelectionFont ?? box.Font;
            switch (action)
            {
                case "Bold": box.SelectionFont = new Font(font, font.Style ^ FontStyle.Bold); break;
                case "Italic": box.SelectionFont = new Font(font, font.Style ^ FontStyle.Italic); break;
                case "Underline": box.SelectionFont = new Font(font, font.Style ^ FontStyle.Underline); break;
                case "Strikeout": box.SelectionFont = new Font(font, font.Style ^ FontStyle.Strikeout); break;
                case "Left": box.SelectionAlignment = HorizontalAlignment.Left; break;
                case "Center": box.SelectionAlignment = HorizontalAlignment.Center; break;
                case "Right": box.SelectionAlignment = HorizontalAlignment.Right; break;
                case "Cut": box.Cut(); break;
                case "Copy": box.Copy(); break;
                case "Paste": box.Paste(); break;
                case "Undo": box.Undo(); break;
                case "Redo": box.Redo(); break;
                case "Font":
                case "Size":
                    using (var dialog = new FontDialog { Font = font })
                        if (dialog.ShowDialog(this) == DialogResult.OK) box.SelectionFont = dialog.Font;
                    break;
                case "Color":
                    using (var dialog = new ColorDialog { Color = box.SelectionColor })
                        if (dialog.ShowDialog(this) == DialogResult.OK) box.SelectionColor = dialog.Color;
                    break;
                case "Open":
                    using (var dialog = new OpenFileDialog { Filter = "Rich text (*.rtf)|*.rtf" })
                        if (dialog.ShowDialog(this) == DialogResult.OK) box.LoadFile(dialog.FileName);
                    break;
                case "Save":
                    using (var dialog = new SaveFileDialog { Filter = "Rich text (*.rtf)|*.rtf" })
                        if (dialog.ShowDialog(this) == DialogResult.OK) box.SaveFile(dialog.FileName);
                    break;
                case "Stamp":
                    box.SelectionColor = StampColor;
                    box.SelectedText = Stamp() + Environment.NewLine;
                    break;
            }
        }

        private string Stamp()
        {
            switch (StampAction)
            {
                case StampActions.EditedBy: return "Edited by " + Environment.UserName;
                case StampActions.DateTime: return DateTime.Now.ToString();
                case StampActions.EditDateTime: return "Edited by " + Environment.UserName + " on " + DateTime.Now;
                default: return string.Empty;
            }
        }
    }
}
