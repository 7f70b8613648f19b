/*
 * Carries the inputs for EFormInserter: the master document ID, the index values to write onto the
 * new eForm and the display file name pairs. All are fixed at construction and exposed read-only.
 */
using System;
using System.Collections.Generic;

using MeltaRex.Domain.PropValues.Entities;

namespace MeltaRex.Domain.EForms
{

    public class EFormInserterArgs
    {
        private List<PropValueAndType> _indexes;
        private int _masterDocId;

        public EFormInserterArgs(
            int masterDocId,
            List<PropValueAndType> indexes,
            List<KeyValuePair<Int16, Int16>> displayFileNames
        )
        {
            this.DisplayFileNames = displayFileNames;

            this._masterDocId = masterDocId;
            this._indexes = indexes;
        }

        public List<KeyValuePair<Int16, Int16>> DisplayFileNames { get; }
        public int MasterDocId => _masterDocId;

        public List<PropValueAndType> Indexes => _indexes;
    }
}
