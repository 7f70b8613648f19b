// Stand-in for PDF Clown's org.pdfclown.documents.interaction.forms and .annotations (PDF Clown is
// not served): the AcroForm fields of a document and their widgets, over PDFsharp dictionaries.
using System.Collections.Generic;
using System.Linq;
using PdfSharp.Pdf;
using org.pdfclown.documents.interaction.annotations;

namespace org.pdfclown.documents.interaction.forms
{
    public class Form
    {
        internal Form(Document document)
        {
            Document = document;
            Fields = new Fields(this);
        }

        public Document Document { get; private set; }

        public Fields Fields { get; private set; }

        internal PdfDictionary AcroForm
        {
            get { return Document.PdfDocument.Internals.Catalog.Elements.GetDictionary("/AcroForm"); }
        }

        public bool Exists()
        {
            return AcroForm != null;
        }
    }

    /// <summary>
    /// The terminal fields of the form by full name.
    /// </summary>
    public class Fields
    {
        private readonly Form _form;

        internal Fields(Form form)
        {
            _form = form;
        }

        /// <summary>
        /// A new list each time, so fields can be removed while it is walked.
        /// </summary>
        public ICollection<Field> Values
        {
            get
            {
                var result = new List<Field>();
                if (_form.AcroForm != null) AddTerminalFields(_form.AcroForm.Elements.GetArray("/Fields"), result);
                return result;
            }
        }

        /// <summary>
        /// Takes the field out of the form's field tree; false when there is none of that name.
        /// </summary>
        public bool Remove(string fullName)
        {
            var field = Values.FirstOrDefault(val => val.FullName == fullName);
            if (field == null) return false;
            var parent = field.Dictionary.Elements.GetDictionary("/Parent");
            var array = parent == null ? _form.AcroForm.Elements.GetArray("/Fields") : parent.Elements.GetArray("/Kids");
            Field.RemoveFromArray(array, field.Dictionary);
            return true;
        }

        private void AddTerminalFields(PdfArray array, List<Field> result)
        {
            if (array == null) return;
            for (int i = 0; i < array.Elements.Count; i++)
            {
                var dictionary = array.Elements.GetDictionary(i);
                if (dictionary == null) continue;
                var kids = dictionary.Elements.GetArray("/Kids");
                bool hasFieldKids = kids != null && Enumerable.Range(0, kids.Elements.Count)
                    .Any(index => kids.Elements.GetDictionary(index) != null && kids.Elements.GetDictionary(index).Elements.ContainsKey("/T"));
                if (hasFieldKids)
                    AddTerminalFields(kids, result);
                else
                    result.Add(new Field(_form, dictionary));
            }
        }
    }

    public class Field
    {
        private const int READ_ONLY_FLAG = 1;
        private readonly Form _form;

        internal Field(Form form, PdfDictionary dictionary)
        {
            _form = form;
            Dictionary = dictionary;
        }

        internal PdfDictionary Dictionary { get; private set; }

        public string Name
        {
            get { return Dictionary.Elements.GetString("/T"); }
        }

        /// <summary>
        /// The names from the top field down, joined with dots.
        /// </summary>
        public string FullName
        {
            get
            {
                var names = new List<string>();
                for (var node = Dictionary; node != null; node = node.Elements.GetDictionary("/Parent"))
                {
                    if (node.Elements.ContainsKey("/T")) names.Insert(0, node.Elements.GetString("/T"));
                }
                return string.Join(".", names);
            }
        }

        /// <summary>
        /// Setting a value asks viewers to draw the field again (NeedAppearances); a button
        /// field takes the value as the name of its state.
        /// </summary>
        public object Value
        {
            get
            {
                var value = Dictionary.Elements.GetValue("/V");
                if (value is PdfString) return ((PdfString)value).Value;
                return value == null ? null : value.ToString().TrimStart('/');
            }
            set
            {
                var text = value == null ? string.Empty : value.ToString();
                if (GetInherited("/FT") == "/Btn")
                {
                    Dictionary.Elements.SetName("/V", "/" + text);
                    // Every widget gets the same /AS name here. In a radio group, PDF Clown sets
                    // the chosen widget to the value and turns the other widgets Off.
                    foreach (var widget in Widgets) widget.Dictionary.Elements.SetName("/AS", "/" + text);
                }
                else
                {
                    Dictionary.Elements.SetString("/V", text);
                }
                _form.AcroForm.Elements.SetBoolean("/NeedAppearances", true);
            }
        }

        public bool ReadOnly
        {
            get { return (Dictionary.Elements.GetInteger("/Ff") & READ_ONLY_FLAG) != 0; }
            set
            {
                int flags = Dictionary.Elements.GetInteger("/Ff");
                Dictionary.Elements.SetInteger("/Ff", value ? flags | READ_ONLY_FLAG : flags & ~READ_ONLY_FLAG);
            }
        }

        /// <summary>
        /// The field's annotations on the pages: itself when field and widget are merged, else its kids.
        /// </summary>
        public IList<Widget> Widgets
        {
            get
            {
                if (Dictionary.Elements.GetName("/Subtype") == "/Widget") return new List<Widget> { new Widget(Dictionary) };
                var kids = Dictionary.Elements.GetArray("/Kids");
                if (kids == null) return new List<Widget>();
                return Enumerable.Range(0, kids.Elements.Count).Select(index => kids.Elements.GetDictionary(index))
                    .Where(val => val != null).Select(val => new Widget(val)).ToList();
            }
        }

        /// <summary>
        /// Takes the field's widgets off every page.
        /// </summary>
        public void Delete()
        {
            foreach (var widget in Widgets)
            {
                foreach (PdfPage page in _form.Document.PdfDocument.Pages)
                {
                    RemoveFromArray(page.Elements.GetArray("/Annots"), widget.Dictionary);
                }
            }
        }

        internal static void RemoveFromArray(PdfArray array, PdfDictionary dictionary)
        {
            if (array == null) return;
            for (int i = array.Elements.Count - 1; i >= 0; i--)
            {
                if (ReferenceEquals(array.Elements.GetDictionary(i), dictionary)) array.Elements.RemoveAt(i);
            }
        }

        private string GetInherited(string key)
        {
            for (var node = Dictionary; node != null; node = node.Elements.GetDictionary("/Parent"))
            {
                if (node.Elements.ContainsKey(key)) return node.Elements.GetName(key);
            }
            return null;
        }
    }
}

namespace org.pdfclown.documents.interaction.annotations
{
    public class Widget
    {
        private const int HIDDEN_FLAG = 2;

        internal Widget(PdfDictionary dictionary)
        {
            Dictionary = dictionary;
        }

        internal PdfDictionary Dictionary { get; private set; }

        public bool Visible
        {
            get { return (Dictionary.Elements.GetInteger("/F") & HIDDEN_FLAG) == 0; }
            set
            {
                int flags = Dictionary.Elements.GetInteger("/F");
                Dictionary.Elements.SetInteger("/F", value ? flags & ~HIDDEN_FLAG : flags | HIDDEN_FLAG);
            }
        }
    }
}
