/*
 * For each document, resolves a property detail type from the option text and finds the document's
 * first sub-property of that type. It then attaches every parent property value of that
 * sub-property to the document. ApplyRulesToDocuments loops over the documents and collects what
 * the private helper returns. The helper adds each new entry to the document's PropValueAndTypes
 * and also returns it, so the caller holds the same objects the documents now contain. A document
 * with no matching sub-property, or a type text that does not resolve, adds nothing.
 */
using System;
using System.Collections.Generic;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionOptionCodeBlock.PropertyRule
{
    #region 
    class AddAllPropertiesWhichContainPropertyDetail : ActionOptionClass
    {
        internal AddAllPropertiesWhichContainPropertyDetail(string value, WorkflowActionOptionEnumList optionEnum)
            : base(value, optionEnum)
        { }

        /// <summary>
        /// Applies the rules to documents.
        /// </summary>
        internal List<PropValueAndType> ApplyRulesToDocuments(List<MeltaRex.Domain.Docs.Entities.Doc> documents)
        {
            var changes = new List<PropValueAndType>();
            foreach (var documentInfo in documents)
            {
                // The trimmed text is written back to the instance's Value, so every later read
                // sees the trimmed form.
                this.Value = this.Value.Trim();
                // Results from all documents go into one list, in document order.
                changes.AddRange(ApplyAddAllPropertiesWhichContainPropertyDetail(this.Value, documentInfo));
            }
            return changes;
        }

        /// <summary>
        /// Adds the parent properties of the document's matching property detail.
        /// </summary>
        /// <param name="value">The text naming the property detail type.</param>
        /// <param name="docInfo"></param>
        private List<PropValueAndType> ApplyAddAllPropertiesWhichContainPropertyDetail(string value, MeltaRex.Domain.Docs.Entities.Doc docInfo)
        {
            var changes = new List<PropValueAndType>();
            var propertyDetailType = CommonFunction.GetPropTypeFromText(value.Trim());
            // A type text that cannot be resolved leaves the document unchanged and contributes an
            // empty list.
            if (propertyDetailType == null) return new List<PropValueAndType>();

            // A new manager bound to the current session is created for each document handled.
            var blDocumentManager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var subProperties = blDocumentManager.SelectSubPropertiesForDocumentId(docInfo.Document_ID);
            // Find returns only the first sub-property of the requested type, so any further
            // sub-properties of that type are not used.
            var subPropertyOfNewParentValue = subProperties.Find(val => val.Property_Type_ID == propertyDetailType.Type_ID);
            // A document without a sub-property of this type gets no parent values.
            if (subPropertyOfNewParentValue == null) return new List<PropValueAndType>();

            var parentProperties = blDocumentManager.GetParentPropertyValuesFromSubPropertyValueId(subPropertyOfNewParentValue.Value_ID);
            foreach (var parentProperty in parentProperties)
            {
                // The type is read separately for each parent value so that the PropValueAndType
                // pairs the value with its own type.
                var parentPropType = blDocumentManager.Read_Document_Property_Type_ByID(parentProperty.Property_Type_ID);
                var propertyValueAndType = new PropValueAndType(DesktopContextBase.CurrentSession, parentProperty, parentPropType);
                // The same object goes into the document and into the returned list, so a later
                // change to one shows in the other.
                docInfo.PropValueAndTypes.Add(propertyValueAndType);
                changes.Add(propertyValueAndType);
            }
            return changes;
        }
    }
    #endregion
}
