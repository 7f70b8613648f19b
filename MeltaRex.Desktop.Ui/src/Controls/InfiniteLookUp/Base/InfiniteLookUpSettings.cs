/*
 * Holds a 16-bit PropType id and three filter flags as auto-properties, with no logic of its own.
 */
using System;

namespace MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base
{
    class InfiniteLookUpSettings
    {
        public Int16 PropTypeId { get; set; }

        public bool IsFilteredByOnlyPropertiesThatAreUsed { get; set; }

        public bool IsFilteredByTextStartsWith { get; set; }

        public bool IsFilteredByOtherRelationalProperties { get; set; }
    }
}
