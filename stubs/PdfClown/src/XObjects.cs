// Stand-in for PDF Clown's org.pdfclown.documents.contents.xObjects and .entities (PDF Clown is not
// served): a page's external objects, and images made into them, over PDFsharp dictionaries.
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using PdfSharp.Pdf;
using org.pdfclown.documents;
using PdfName = org.pdfclown.objects.PdfName;

namespace org.pdfclown.documents.contents.xObjects
{
    /// <summary>
    /// Image resources of a page sit here over PDFsharp dictionaries. Keys and lookups wrap each
    /// entry, as an ImageXObject when its /Subtype is /Image. Image always hands over JPEG bytes
    /// under /DCTDecode. Non-JPEG and CMYK input is first re-encoded to JPEG and tagged /DeviceRGB.
    /// </summary>
    public class XObject
    {
        internal XObject(PdfDictionary dictionary)
        {
            Dictionary = dictionary;
        }

        internal PdfDictionary Dictionary { get; private set; }

        internal static XObject Wrap(PdfDictionary dictionary)
        {
            return dictionary.Elements.GetName("/Subtype") == "/Image" ? new ImageXObject(dictionary) : new XObject(dictionary);
        }
    }

    public class ImageXObject : XObject
    {
        internal ImageXObject(PdfDictionary dictionary) : base(dictionary)
        {
        }
    }

    /// <summary>
    /// The /XObject entries of a page's resources by name.
    /// </summary>
    public class XObjectResources
    {
        private readonly Document _document;
        private readonly PdfDictionary _dictionary;

        internal XObjectResources(Document document, PdfDictionary dictionary)
        {
            _document = document;
            _dictionary = dictionary;
        }

        public ICollection<PdfName> Keys
        {
            get { return _dictionary.Elements.Keys.Select(key => new PdfName(key)).ToList(); }
        }

        public XObject this[PdfName name]
        {
            get
            {
                var dictionary = _dictionary.Elements.GetDictionary(name.ToString());
                return dictionary == null ? null : XObject.Wrap(dictionary);
            }
            set { _dictionary.Elements.SetReference(name.ToString(), value.Dictionary); }
        }
    }
}

namespace org.pdfclown.documents.contents.entities
{
    /// <summary>
    /// An image read from a stream; it goes into a PDF as a JPEG (other formats are converted).
    /// </summary>
    public class Image
    {
        private readonly byte[] _jpeg;
        private readonly int _width;
        private readonly int _height;
        private readonly string _colorSpace;

        private Image(Stream stream)
        {
            var bytes = new MemoryStream();
            stream.CopyTo(bytes);
            using (var image = System.Drawing.Image.FromStream(new MemoryStream(bytes.ToArray())))
            {
                _width = image.Width;
                _height = image.Height;
                bool isGray = (image.Flags & (int)ImageFlags.ColorSpaceGray) != 0;
                if (image.RawFormat.Equals(ImageFormat.Jpeg) && (image.Flags & (int)ImageFlags.ColorSpaceCmyk) == 0)
                {
                    _jpeg = bytes.ToArray();
                    _colorSpace = isGray ? "/DeviceGray" : "/DeviceRGB";
                }
                else
                {
                    var jpeg = new MemoryStream();
                    image.Save(jpeg, ImageFormat.Jpeg);
                    _jpeg = jpeg.ToArray();
                    _colorSpace = "/DeviceRGB";
                }
            }
        }

        public static Image Get(Stream stream)
        {
            return new Image(stream);
        }

        /// <summary>
        /// An image object in the document, ready to be named in a page's resources.
        /// </summary>
        public xObjects.XObject ToXObject(Document document)
        {
            var dictionary = new PdfDictionary(document.PdfDocument);
            dictionary.Elements.SetName("/Type", "/XObject");
            dictionary.Elements.SetName("/Subtype", "/Image");
            dictionary.Elements.SetInteger("/Width", _width);
            dictionary.Elements.SetInteger("/Height", _height);
            dictionary.Elements.SetName("/ColorSpace", _colorSpace);
            dictionary.Elements.SetInteger("/BitsPerComponent", 8);
            dictionary.Elements.SetName("/Filter", "/DCTDecode");
            dictionary.CreateStream(_jpeg);
            document.PdfDocument.Internals.AddObject(dictionary);
            return new xObjects.ImageXObject(dictionary);
        }
    }
}
