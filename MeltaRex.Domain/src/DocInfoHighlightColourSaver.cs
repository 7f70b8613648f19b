/*
 * Invoke resolves the Highlight_Colour type id once, then for each document swaps in the new value
 * and saves its DocumentInfo values.
 */
using System.Collections.Generic;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;

namespace MeltaRex.Domain
{
    /// <summary>
    /// Saves a highlight colour, by its name, on documents as their Highlight_Colour document-info
    /// property, which the document lists read their row colour from.
    /// </summary>
    public class DocInfoHighlightColourSaver
    {
        private readonly SessionBase _session;
        private readonly List<Docs.Entities.Doc> _docs;
        private readonly string _colourName;

        public DocInfoHighlightColourSaver(SessionBase session, List<Docs.Entities.Doc> docs, string colourName)
        {
            _session = session;
            _docs = docs;
            _colourName = colourName;
        }

        public void Invoke()
        {
            var manager = new BLDocumentManager(_session);
            // Looked up once for all documents; the cache returns an int, which is narrowed to
            // short for AddProperty.
            var typeId = (short)_session.SqlDataCache.GetSystemPropTypeId(PropType.EnumPropertyCategory.DocumentInfo, Docs.Entities.Constants.Highlight_Colour);
            foreach (var doc in _docs)
            {
                // Removing the matches first leaves the new value as the document's only
                // Highlight_Colour entry.
                doc.PropValueAndTypes.RemoveAll(val => val.Property_Type_Category == PropType.EnumPropertyCategory.DocumentInfo
                                                       && val.Property_Type_System_Name == Docs.Entities.Constants.Highlight_Colour);
                doc.AddProperty(_colourName, Docs.Entities.Constants.Highlight_Colour, PropType.PropertyDataTypeEnum.TEXT, true,
                    PropType.EnumPropertyCategory.DocumentInfo, typeId);
                // Each document is saved on its own, so a failure partway leaves the earlier
                // documents already saved with the new colour.
                manager.SavePropValuesToDoc(doc, PropType.EnumPropertyCategory.DocumentInfo);
            }
        }
    }
}
