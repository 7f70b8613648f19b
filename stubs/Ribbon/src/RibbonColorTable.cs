// Stand-in for the Ribbon control's theme types (the library is not served): the enums the client
// sets, and the colour table that the ribbon below paints with.
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// Only a short table of colours is kept, each with a fixed default, and picking a RibbonTheme
    /// changes none of them, unlike the control, which recolours per theme.
    /// </summary>
    public enum RibbonTheme { Normal, Blue, Green, Purple, JellyBelly, Halloween }

    public enum RibbonOrbStyle { Office_2007, Office_2010, Office_2013 }

    public enum RibbonButtonStyle { Normal, DropDown, SplitDropDown }

    public enum RibbonArrowDirection { Up, Down, Right, Left }

    /// <summary>
    /// The colours every ribbon paints with.
    /// </summary>
    public class Theme
    {
        private static RibbonProfesionalRendererColorTable _colorTable = new RibbonProfesionalRendererColorTable();

        public static RibbonProfesionalRendererColorTable ColorTable
        {
            get { return _colorTable; }
            set { _colorTable = value ?? new RibbonProfesionalRendererColorTable(); }
        }
    }

    public class RibbonProfesionalRendererColorTable
    {
        public Color RibbonBackground { get; set; } = Color.FromArgb(223, 233, 245);
        public Color RibbonBackground_2013 { get; set; } = Color.White;
        public Color TabNormalBackground_2013 { get; set; } = Color.White;
        public Color TabText_2013 { get; set; } = Color.FromArgb(68, 68, 68);
        public Color TabTextSelected_2013 { get; set; } = Color.FromArgb(43, 87, 154);
        public Color PanelBorder_2013 { get; set; } = Color.FromArgb(212, 212, 212);
        public Color RibbonItemText_2013 { get; set; } = Color.FromArgb(68, 68, 68);
        public Color ButtonCheckedBgCenter { get; set; } = Color.FromArgb(205, 230, 247);
        public Color ButtonCheckedBgOut { get; set; } = Color.FromArgb(205, 230, 247);
        public Color ButtonCheckedBorderOut { get; set; } = Color.FromArgb(146, 192, 224);
        public Color ButtonCheckedBorderIn { get; set; } = Color.FromArgb(146, 192, 224);
        public Color ButtonCheckedGlossyNorth { get; set; } = Color.Transparent;
        public Color ButtonCheckedGlossySouth { get; set; } = Color.Transparent;
    }
}
