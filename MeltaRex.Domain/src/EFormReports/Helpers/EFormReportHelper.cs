/*
 * Static helpers that write stored document property values into a PDF form through PDF Clown.
 * WriteStaticFormFields fills each form field whose full name matches a property as [category
 * description].[system name]. SaveOutTemplateAssociatedFilesToDisk copies every FILE property's
 * stored bytes to a temp folder under a random name. WriteJpegImages swaps image XObjects in page
 * resources for stored images, one slot per image.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using org.pdfclown.documents.interaction.annotations;
using org.pdfclown.documents.interaction.forms;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PagedDocGroup;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.NetTiers.Data;
using ZendaRex.Helper.Guids;
using ZendaRex.Helper.Conversion;
using MeltaRex.Domain.Docs.Entities;
using ZendaRex.Helper.Enums;
using org.pdfclown.documents.contents.entities;
using org.pdfclown.documents.contents.xObjects;
using org.pdfclown.objects;

namespace MeltaRex.Domain.EFormReports.Helpers
{
    static class EFormReportHelper
    {
        internal static void WriteStaticFormFields(Form form, List<PropValueAndType> propValueAndTypes, bool isReadOnly)
        {
            var fields = form.Fields.Values;

            foreach (var field in fields)
            {
                // Fields with no matching property keep the template's value and read-only state.
                var propValue = FindPropValue(propValueAndTypes, field);

                if (propValue == null)
                {
                    continue;
                }

                // A DATETIME property with no value leaves the field blank; for example, 5 March 2024
                // is written as "05/03/2024".
                if (propValue.Property_Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
                    field.Value = propValue.Value_DateTime.HasValue ? propValue.Value_DateTime.Value.ToString("dd/MM/yyyy") : string.Empty;
                else
                    field.Value = propValue.Value_Display_Name;

                // Applied only to fields that received a value.
                field.ReadOnly = isReadOnly;
            }
        }

        /// <summary>
        /// Linear scan returning the first property whose built name matches, or null. For
        /// description D and system name S the built name is [D].[S], and a field named [d].[s]
        /// also matches because both sides are upper-cased.
        /// </summary>
        private static PropValueAndType FindPropValue(List<PropValueAndType> propValueAndTypes, Field field)
        {
            PropValueAndType result = null;
            foreach (var propValueAndType in propValueAndTypes)
            {
                string catTitle = ZendaRex.Helper.Enums.Helper.GetEnumDescriptionAttributeValue(
                    propValueAndType.Property_Type_Category);
                string fieldName = string.Format("[{0}].[{1}]",
                    catTitle,
                    propValueAndType.Property_Type_System_Name);

                if (fieldName.ToUpper() == field.FullName.ToUpper())
                {
                    result = propValueAndType;
                    break;
                }
            }

            return result;
        }

        public static void SaveOutTemplateAssociatedFilesToDisk(string tempPath, Doc docInfo,
    string url)
        {
            foreach (var propValueAndType in docInfo.PropValueAndTypes.FindAll(
                val => val.Property_Type_Data_Type == PropType.PropertyDataTypeEnum.FILE))
            {

                var associatedFile = DataRepository.Provider.DocumentPropertyValueDataTypeFileProvider.GetByPropValueId(
                    propValueAndType.Value_ID);

                // A fresh guid per file keeps output names from colliding in the shared folder.
                ShortGuid shortGuid = new ShortGuid(Guid.NewGuid());

                // Adds a trailing backslash when one is missing, and also after a trailing "//";
                // for example, C:\Temp becomes C:\Temp\. Because tempPath is reassigned, later
                // iterations already see the separator.
                if (!tempPath.EndsWith("\\") || tempPath.EndsWith("//"))
                    tempPath += "\\";


                string pathToOutput = tempPath + shortGuid + Path.GetExtension(associatedFile.Filename);

                ConversionHelper.BytesToFile(associatedFile.File, pathToOutput);

                // The property now holds just the new file name, without the folder, in the
                // caller's document list.
                propValueAndType.Value_Display_Name = shortGuid + Path.GetExtension(associatedFile.Filename);
            }
        }

        internal static void WriteJpegImages(Form form, List<PropValueAndType> propValueAndTypes)
        {
            var fileData = propValueAndTypes.FindAll(val =>
val.Property_Type_Data_Type == PropType.PropertyDataTypeEnum.FILE);

            if (!fileData.Any())
                return;

            // since there may be more than one image - we must iterate through all images
            // but cannot alter images - so we must save a list of all the image names
            // and then replace

            // we can't search by to see if the attachment is an image, because we 
            // need the data anyway to perform the replace, doing two queries will just cost time

            List<string> imagesXobjectNames = new List<string>();

            foreach (var img in fileData)
            {
                var file = DataRepository.Provider.DocumentPropertyValueDataTypeFileProvider.GetByPropValueId(
                    img.Value_ID);

                Stream stream = ConversionHelper.ConvertByteArrayToStream(file.File);
                org.pdfclown.documents.contents.entities.Image img1 = org.pdfclown.documents.contents.entities.Image.Get(stream);
                // Image.Get returns null for data it cannot read as an image, so those attachments
                // are skipped.
                if (img1 == null)
                    continue;
                // One XObject is created per stored image and fills a single slot.
                XObject imgTemplate =  img1.ToXObject(form.Document);

                // placed ends the page scan once this image fills a slot; pageNo counts pages from
                // 1.
                bool placed = false;
                int pageNo = 0;
                foreach (org.pdfclown.documents.Page page in form.Document.Pages)
                {
                    if (placed)
                        break;
                    pageNo++;
                    var res = page.Resources;

                    var xobjs = res.XObjects;

                    if (xobjs == null)
                        continue;

                    // Keys are copied with ToList so the dictionary can be assigned to while it is
                    // being iterated.
                    foreach (var xobjName in xobjs.Keys.ToList())
                    {
                        // Filled slots are keyed by page number and name, e.g. "2:Im0", because
                        // the same XObject name can occur on different pages. A second image
                        // therefore takes the next unfilled image slot.
                        if (imagesXobjectNames.Contains(pageNo + ":" + xobjName.StringValue))
                            continue;

                        var xobj = xobjs[xobjName];

                        // Only image XObjects are replaced; form XObjects and other kinds are
                        // passed over. Images beyond the number of slots go unplaced.
                        if (xobj is ImageXObject)
                        {
                            xobjs[xobjName] = imgTemplate;
                            imagesXobjectNames.Add(pageNo + ":" + xobjName.StringValue);
                            placed = true;
                            break;
                        }

                    }
                }
                

            }



        }
    }
}
