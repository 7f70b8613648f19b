/*
 * Replaces one index value with two new text values on every document that carried it. It collects
 * the linked documents and deletes the old value unless in preview. For each document it then
 * swaps the old entry for two user-defined TEXT entries holding name1 and name2, and saves them.
 * In preview the documents are changed only in memory. The returned list always holds exactly one
 * ProcessedName describing the split.
 */
using System;
using System.Collections.Generic;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;

namespace MeltaRex.Domain.PropValues.UseCase
{
    public class PropValuesSplitter
    {
        public static List<ProcessedName> SplitIndexes(SessionBase session, PropValue indexValue, short indexTypeId, string name1, string name2, bool previewOnly)
        {
            List<ProcessedName> processedNames = new List<ProcessedName>();
            var manager = new BLDocumentManager(session);
            // Read before the delete below, so the loop works from the links as they stood when
            // the split began.
            List<Int32> idsOfIoinfosForIndex = manager.Select_Document_Info_IDs_List_ByPropertyValueId(indexValue.Value_ID);

            if (!previewOnly)
            {
                //Delete current Index Value
                
                var deleter = new PropValueDeleter_WithTrans(session, indexValue.Value_ID);
                deleter.Execute();
            }
            var pn = new ProcessedName();
            pn.IndexId = indexValue.Value_ID;
            pn.OriginalName = indexValue.Value_Display_Name;
            pn.FatherName = name1;
            pn.MotherName = name2;
            processedNames.Add(pn);
            foreach (var ioInfoId in idsOfIoinfosForIndex)
            {
                Doc doc = manager.Read_Document_Info_ByID(ioInfoId, null);
                // Removes every entry on the document that holds the old value ID, whatever its
                // type.
                doc.PropValueAndTypes.RemoveAll(val => val.Value_ID == indexValue.Value_ID);

                var newIndex = new PropValueAndType(session);                
                newIndex.Value_Display_Name = name1;
                // Both new entries keep the old value's type ID, and an empty name2 still adds a
                // second entry.
                newIndex.Property_Type_ID = indexTypeId;
                newIndex.Property_Type_Category = PropType.EnumPropertyCategory.UserDefined;
                newIndex.Property_Type_Data_Type = PropType.PropertyDataTypeEnum.TEXT;
                doc.PropValueAndTypes.Add(newIndex);

                var newIndex2 = new PropValueAndType(session);
                newIndex2.Value_Display_Name = name2;
                newIndex2.Property_Type_ID = indexTypeId;
                newIndex2.Property_Type_Category = PropType.EnumPropertyCategory.UserDefined;
                newIndex2.Property_Type_Data_Type = PropType.PropertyDataTypeEnum.TEXT;
                doc.PropValueAndTypes.Add(newIndex2);

                if (!previewOnly)
                    manager.SavePropValuesToDoc(doc, PropType.EnumPropertyCategory.UserDefined, null);
            }


            return processedNames;
        }
    }
}
