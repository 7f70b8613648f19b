/*
 * Holds one row of relational input: its row mode, display text, optional value id, optional date
 * value and property type. The first constructor takes each part directly. The second derives them
 * all from a PropValueAndType and builds the PropType from that value and the session.
 */
using System;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using Entities = MeltaRex.NetTiers.Entities;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.PropValueState;

namespace MeltaRex.Domain.Relational
{
    public class RelationalInputLine
    {
        /// <summary>
        /// This is the only public field, while the others are internal to the assembly. It is null
        /// when the value has no date.
        /// </summary>
        public readonly DateTime? _dateTimeValue;
        internal readonly PropValueState.PropValueState.RowMode _mode;
        internal readonly int _propertyTypeId;
        internal readonly string _text;
        internal readonly int? _valueId;
        internal PropType _propType;
        public RelationalInputLine(PropValueState.PropValueState.RowMode mode, string text, int? valueId,
            PropType propType, int propTypeId, DateTime? dateTimeValue)
        {
            _propertyTypeId = propTypeId;
            _propType = propType;
            _dateTimeValue = dateTimeValue;
            _valueId = valueId;
            _text = text;
            _mode = mode;
        }

        public RelationalInputLine(SessionBase session, PropValueState.PropValueState.RowMode mode, PropValueAndType propValue)
        {
            // A new PropType is built from the same value object, so _propType and _propertyTypeId
            // both come from propValue here, while the first constructor accepts them separately.
            _propType = new PropType(session, propValue);
            _propertyTypeId = propValue.Property_Type_ID;
            _dateTimeValue = propValue.Value_DateTime;
            _valueId = propValue.Value_ID;
            _text = propValue.Value_Display_Name;
            _mode = mode;
        }
    }
}
