/*
 * Serializable list of the application areas that index tool settings can belong to.
 */
using System;

namespace MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base
{
    [Serializable]
    public enum IndexToolSettingsAreaEnum
    {
        Testing,
        AdminDeleteValue,
        PropertyTool,
        LinkingProperties,
        Search,
        ColumnFilters,
        Workflow,
    }
}
