/*
 * Builds a ribbon colour table from theme settings: checked buttons take the theme's selected and
 * selected-border colours, with a transparent outer border and gloss. The ribbon background, the
 * plain tab text and the normal tab background share the fixed colour RGB(88, 51, 96).
 */
using System.Drawing;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;

namespace MeltaRex.Desktop.Ui.Theme
{
    public class RibbonRed : RibbonProfesionalRendererColorTable
    {
        public ThemeSettingsV001 _themeSettings;

        public RibbonRed(ThemeSettingsV001 themeSettings)
            : base()
        {
            PanelBorder_2013 = Color.Gainsboro;
            ButtonCheckedBgCenter = themeSettings.GetButtonSelectedColor();
            ButtonCheckedBgOut = themeSettings.GetButtonSelectedColor();
            ButtonCheckedBorderOut = Color.Transparent;
            ButtonCheckedBorderIn = themeSettings.GetButtonSelectedBorderColor();
            ButtonCheckedGlossyNorth = Color.Transparent;
            ButtonCheckedGlossySouth = Color.Transparent; 



            RibbonBackground_2013 = Color.FromArgb(88, 51, 96);
            RibbonItemText_2013 = Color.Black;



            RibbonBackground = Color.FromArgb(88, 51, 96);
            TabTextSelected_2013 = Color.White;
            TabText_2013 = Color.FromArgb(88, 51, 96);
            TabNormalBackground_2013 = Color.FromArgb(88, 51, 96);
        }
    }

}
