/*
 * Static helpers over PDF Clown files and forms. Save writes a file to a path, including the
 * file's own source path. The form helpers set the value, read-only flag or visibility of fields
 * matched by their short name. The form helpers change the document only in memory, so a caller
 * saves it afterwards with Save.
 */
using org.pdfclown.documents;
using org.pdfclown.files;
using org.pdfclown.objects;
using System;
using org.pdfclown.documents.interaction.forms;
using org.pdfclown.documents.interaction.annotations;

namespace ZendaRex.Helper.Pdf
{
    public class PdfClownHelper
    {
        public static string Save(org.pdfclown.files.File file, string outputPath)
        {
            try
            {
                // When the output is the file's own source path, the file is saved to a temp file
                // first and disposed before the copy. This means the source is no longer open when
                // it is overwritten.
                if (file.Path == outputPath)
                {
                    string tempPath = System.IO.Path.GetTempFileName();

                    file.Save(tempPath, SerializationModeEnum.Standard);
                    // The caller must not use the file after this branch, since it is disposed
                    // here.
                    file.Dispose();

                    System.IO.File.Copy(tempPath, outputPath, true);

                }
                else
                {
                    file.Save(outputPath, SerializationModeEnum.Standard);
                }
            }
            catch (Exception ex)
            {
                // Only the message is kept; the original exception and its stack trace are not
                // passed on.
                throw new Exception("Cannot save Pdf: " + ex.Message);
            }

            return outputPath;
        }

        public static void SetFormField(Form form, string fieldName, string value, bool isReadOnly)
        {
            foreach (Field field in form.Fields.Values)
            {
                // Matches on Name, not FullName, so every field with that name is set. A name that
                // matches nothing changes nothing.
                if (field.Name == fieldName)
                {
                    field.Value = value;
                    field.ReadOnly = isReadOnly;
                }
            }
        }

        public static void HideFormField(Form form, string fieldName)
        {
            foreach (Field field in form.Fields.Values)
            {
                if (field.Name == fieldName)
                {
                    // A field can have several widgets, and all of them are hidden.
                    foreach (Widget widget in field.Widgets)
                    {
                        widget.Visible = false;
                    }

                }
            }
        }

    }
}
