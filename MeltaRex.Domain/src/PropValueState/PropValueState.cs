/*
 * Pairs a row mode (View, Add or Various) with a property data type, both as plain settable
 * properties.
 */
using System;
using MeltaRex.Domain.PropTypes;


namespace MeltaRex.Domain.PropValueState
{
    public class PropValueState
    {
        public enum RowMode { View = 0, Add = 1, Various = 2 };

        public RowMode State { get; set; }
        public PropType.PropertyDataTypeEnum Type { get; set; }
    }
}
