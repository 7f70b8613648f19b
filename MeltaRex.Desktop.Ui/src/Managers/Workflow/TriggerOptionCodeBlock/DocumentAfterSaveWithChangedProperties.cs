/*
 * Collects the value IDs of a document's properties before and after a save, then has
 * PropValueAndType.GetPropertyDifferences build the list of changed property values.
 * SetOriginalProperties and SetDocumentAfterSave must run before GenerateChangedProperties, which
 * reads both OriginalPropertyIds and DocumentAfterSave. A separate small trigger option class
 * holds one PropType.
 */
using System.Collections.Generic;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.TriggerOptionCodeBlock
{
    public class DocumentAfterSaveWithChangedProperties 
    {
        #region Fields

        public List<int> AfterSavePropertiesIds;
        public List<PropValueAndType> ChangedProperties;
        public Doc DocumentAfterSave;
        public List<int> OriginalPropertyIds;

        #endregion
 

        /// <summary>
        /// Stores the saved document and rebuilds AfterSavePropertiesIds from its
        /// PropValueAndTypes, so a null document throws here.
        /// </summary>
        public void SetDocumentAfterSave(Doc document)
        {
            DocumentAfterSave = document;
            SetAfterSaveProperties(document.PropValueAndTypes);
        }

        public void SetOriginalProperties(List<PropValueAndType> originalProperties)
        {
            // Each call replaces the list, so IDs from an earlier call are dropped; duplicate IDs
            // in the input are kept.
            OriginalPropertyIds = new List<int>();
            originalProperties.ForEach(val=>OriginalPropertyIds.Add(val.Value_ID ));
        }

        public void SetAfterSaveProperties(List<PropValueAndType> afterSaveProperties)
        {
            AfterSavePropertiesIds = new List<int>();
            afterSaveProperties.ForEach(val => AfterSavePropertiesIds.Add(val.Value_ID)); 
        }
        public void GenerateChangedProperties(SessionBase state)
        {
            // DocumentAfterSave is dereferenced here, so calling this before SetDocumentAfterSave
            // throws a NullReferenceException.
            ChangedProperties = PropValueAndType.GetPropertyDifferences(state , OriginalPropertyIds, DocumentAfterSave.PropValueAndTypes); 
        }
    }

    class IndexTypeClass :TriggerOptionClass
    {
        internal PropType IndexType = null;

       internal  IndexTypeClass(PropType indexType)
        { 
            this.IndexType = indexType;
        }
    }
}
