/*
 * Opens a PDF file and writes the same text into every form field, marking each one read only. It
 * then calls Delete on each field and removes it from the form's field map by its full name. The
 * document is never saved, so the changes stay in memory.
 */
using org.pdfclown.documents;
using org.pdfclown.documents.contents.composition;
using org.pdfclown.documents.contents.fonts;
using org.pdfclown.documents.interaction.forms;
using org.pdfclown.files;
using System.Collections.Generic;

namespace ZendaRex.Helper.Pdf
{
    class PdfClownFillFormFields
    {
        public void Run()
        {
            //test 1
            File file = new File("c:\\testform.pdf");
            org.pdfclown.documents.Document document = file.Document;

            // Get the document's form!
            Form form = document.Form;

            // The branch is empty, so a document without a form still goes on to the loops.
            if (!form.Exists())
            {
                // ...document has no form...
            }
            // Scan the form's fields!
            foreach (Field field in form.Fields.Values)
            {
                field.Value = "test";
                field.ReadOnly = true;

            }

            //remove each:
            foreach (Field field in form.Fields.Values)
            {
                field.Delete();
                form.Fields.Remove(field.FullName);
            }

        }

    }
}
