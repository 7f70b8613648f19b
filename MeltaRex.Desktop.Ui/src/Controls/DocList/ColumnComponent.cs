/*
 * Plain state holder pairing a column-loading flag with a list of property type ids.
 */
using System.Collections.Generic;


namespace MeltaRex.Desktop.Ui.Controls.DocList
{
    internal class ColumnComponent
    {
        #region Properties

        public bool LoadingColumns { get; set; }
        #endregion //Properties

        /// <summary>
        /// Starts as an empty list, not null.
        /// </summary>
        internal List<int> ColumnPropTypeIds = new List<int>();


        public ColumnComponent()
        {
            
        }
    }
}
