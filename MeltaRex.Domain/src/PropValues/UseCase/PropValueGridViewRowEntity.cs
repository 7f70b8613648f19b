/*
 * Pairs a property value and its type with the grid row that shows it, and adds change and
 * deletion flags and a pending new value that editing code can set for each row.
 */
using System.Windows.Forms;
using MeltaRex.Domain.PropTypes;

namespace MeltaRex.Domain.PropValues.UseCase
{
    public class PropValueGridViewRowEntity
    {
        public PropValueGridViewRowEntity(Entities.PropValue propValue, PropType propType, DataGridViewRow rowRef)
        {
            PropValueData = propValue;
            PropTypeData = propType;
            RowRef = rowRef;
        }

        public bool IsMarkedForChange;
        public bool IsMarkedForDeletion;
        public PropType PropTypeData;
        public Entities.PropValue PropValueData;
        public DataGridViewRow RowRef;
        public string NewValue { get; set; }
    }
}
