/*
 * Sets one named field of a PDF form to a value with PDF Clown. It then marks every field
 * read-only, deletes every field from the form and saves the file to a separate output path.
 */
using org.pdfclown.documents.interaction.forms;

namespace ZendaRex.Helper.Pdf
{
    public class PopulatePdfFormTemplateField : ZendaRexApiCall
    {
        private readonly string _path;
        private readonly string _fieldName;
        private readonly string _value;
        private readonly string _outPath;

        public PopulatePdfFormTemplateField(string path, string fieldName, string value, string outPath)
        {
            _path = path;
            _fieldName = fieldName;
            _value = value;
            _outPath = outPath;
        }

        public override void Execute()
        {
            var file = new org.pdfclown.files.File(_path);
            var doc = file.Document;
            var form = doc.Form;
            if (!form.Exists())
            {
                // Nothing is written to the output path when the form is missing.
                throw new NoAcroFormAvailableException("No acroform available.");
            }

            // Set form field ReadOnly state...
            foreach (var field in form.Fields.Values)
            {
                // Fields are matched on their full name. If no field matches, the output is still
                // saved without any value set.
                if (field.FullName == _fieldName)
                {
                    field.Value = _value;
                }
                field.ReadOnly =  true;
            }

            foreach (var field in form.Fields.Values)
            {
                field.Delete();
                form.Fields.Remove(field.FullName);
            }
            PdfClownHelper.Save(file, _outPath);
        }
    }
}
