// Stand-in for the VERS toolkit (VEOToolkitV2): the members that VEOCreator calls. It writes a VERS
// Encapsulated Object (.veo): an XML file whose signed object holds the record, document and file
// metadata filled in from the templates and the data file's rows, the documents' content in Base64,
// and a signature and a lock signature made with the PFX certificate's key (RSA with SHA-1).
//
// Templates: a template is XML text in which "%% column N %%" stands for the value of column N of the
// data file's current row. The encoding templates are named after the file extension they describe
// (pdf.txt, ...; unknown.txt for any other).
//
// Data file: one row a line, the columns separated by tabs; column 1 tells the row's kind:
// r record, d document, e encoding (column 2 the file), f file, s simple record (a record with one
// document whose content is the file in column 3).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using File = java.io.File;

namespace VEOToolkitV2.VEOGenerator
{
    public class VEOError : java.lang.Exception
    {
        public VEOError(string message) : base(message)
        {
        }
    }

    public class Fragment
    {
        private readonly string _text;

        private Fragment(string text)
        {
            _text = text;
        }

        public static Fragment parseTemplate(File template, string[] args)
        {
            if (!template.exists())
                throw new VEOError("template '" + template.getPath() + "' does not exist");
            return new Fragment(System.IO.File.ReadAllText(template.getPath()));
        }

        /// <summary>The template with each "%% column N %%" replaced by that column of the current row.</summary>
        internal string Fill(DataSource data)
        {
            return System.Text.RegularExpressions.Regex.Replace(_text, @"%%\s*column\s+(\d+)\s*%%",
                m => data == null ? string.Empty : System.Security.SecurityElement.Escape(data.getColumn(int.Parse(m.Groups[1].Value))));
        }
    }

    public class PFXUser
    {
        public PFXUser(string pfxFile, string password)
        {
            try
            {
                Certificate = new X509Certificate2(pfxFile, password, X509KeyStorageFlags.Exportable);
            }
            catch (CryptographicException e)
            {
                throw new VEOError("cannot read PFX file '" + pfxFile + "': " + e.Message);
            }
            if (!Certificate.HasPrivateKey)
                throw new VEOError("PFX file '" + pfxFile + "' holds no private key");
        }

        internal X509Certificate2 Certificate { get; }

        internal string Sign(string text)
        {
            using (var rsa = Certificate.GetRSAPrivateKey())
                return Convert.ToBase64String(rsa.SignData(Encoding.UTF8.GetBytes(text), HashAlgorithmName.SHA1,
                    RSASignaturePadding.Pkcs1));
        }
    }

    public abstract class DataSource
    {
        /// <summary>The kind of the row past the end, or of a row of no known kind.</summary>
        protected const int DS_None = 0;
        public const int DS_Record = 1;
        public const int DS_Document = 2;
        public const int DS_Encoding = 3;
        public const int DS_File = 4;
        public const int DS_SimpleRecord = 5;

        /// <summary>Column number of the current row (the first is 1), or "" past its end.</summary>
        public abstract string getColumn(int column);

        public abstract int getRowType();

        public abstract void getNextRow();

        public abstract bool isAtEnd();
    }

    public class TableDataSource : DataSource
    {
        private readonly StreamReader _reader;
        private string[] _row;

        public TableDataSource(File dataFile)
        {
            try
            {
                _reader = new StreamReader(dataFile.getPath());
            }
            catch (IOException e)
            {
                throw new VEOError("cannot open data file '" + dataFile.getPath() + "': " + e.Message);
            }
            getNextRow();
        }

        public override string getColumn(int column)
        {
            return _row != null && column >= 1 && column <= _row.Length ? _row[column - 1] : string.Empty;
        }

        public override int getRowType()
        {
            if (_row == null)
                return DS_None;
            switch (_row[0].Trim().ToLowerInvariant())
            {
                case "r": return DS_Record;
                case "d": return DS_Document;
                case "e": return DS_Encoding;
                case "f": return DS_File;
                case "s": return DS_SimpleRecord;
                default: return DS_None;
            }
        }

        /// <summary>Moves to the next row that isn't blank; values in double quotes lose them.</summary>
        public override void getNextRow()
        {
            string line;
            do
                line = _reader.ReadLine();
            while (line != null && line.Trim().Length == 0);
            _row = line?.TrimEnd('\t').Split('\t').Select(Unquote).ToArray();
        }

        public override bool isAtEnd()
        {
            return _row == null;
        }

        public void CloseFileStreams()
        {
            _reader.Dispose();
        }

        private static string Unquote(string value)
        {
            return value.Length > 1 && value.StartsWith("\"") && value.EndsWith("\"")
                ? value.Substring(1, value.Length - 2).Replace("\"\"", "\"")
                : value;
        }
    }

    public class VEOGenerator
    {
        private const string Namespaces = " xmlns:vers=\"http://www.prov.vic.gov.au/vers/standard/\"" +
                                          " xmlns:naa=\"http://www.naa.gov.au/recordkeeping/control/rkms/\"";
        private readonly Dictionary<string, Fragment> _encodings = new Dictionary<string, Fragment>();
        private File _veoFile;
        private StringBuilder _content;
        private string _objectType;
        private PFXUser _signer;
        private PFXUser _lockSigner;

        public VEOGenerator(File encodingTemplates, string[] args)
        {
            if (!encodingTemplates.isDirectory())
                throw new VEOError("'" + encodingTemplates.getPath() + "' is not a directory of encoding templates");
            foreach (var template in Directory.GetFiles(encodingTemplates.getPath(), "*.txt"))
                _encodings[Path.GetFileNameWithoutExtension(template).ToLowerInvariant()] =
                    Fragment.parseTemplate(new File(template), args);
        }

        public void startVEO(File veoFile, int seqNo, int revision)
        {
            _veoFile = veoFile;
            _content = new StringBuilder();
            _objectType = null;
            _signer = _lockSigner = null;
        }

        public void addSignatureBlock(PFXUser signer)
        {
            _signer = signer;
        }

        public void addLockSignatureBlock(int signatureBlock, PFXUser signer)
        {
            _lockSigner = signer;
        }

        public void startRecord(Fragment record, DataSource data)
        {
            _objectType = "Record";
            _content.Append("<vers:Record>").Append(record.Fill(data));
        }

        public void startDocument(Fragment document, DataSource data)
        {
            _content.Append("<vers:Document>").Append(document.Fill(data));
        }

        public void addEncoding(File file)
        {
            if (!file.exists())
                throw new VEOError("the file to encode, '" + file.getPath() + "', does not exist");
            var extension = Path.GetExtension(file.getName()).TrimStart('.').ToLowerInvariant();
            _encodings.TryGetValue(_encodings.ContainsKey(extension) ? extension : "unknown", out var encoding);
            _content.Append("<vers:Encoding>").Append(encoding?.Fill(null))
                .Append("<vers:DocumentData>")
                .Append(Convert.ToBase64String(System.IO.File.ReadAllBytes(file.getPath())))
                .Append("</vers:DocumentData></vers:Encoding>");
        }

        public void endDocument()
        {
            _content.Append("</vers:Document>");
        }

        public void endRecord()
        {
            _content.Append("</vers:Record>");
        }

        public void addFile(Fragment file, DataSource data)
        {
            _objectType = "File";
            _content.Append("<vers:File>").Append(file.Fill(data)).Append("</vers:File>");
        }

        public void addSimpleRecord(Fragment record, Fragment document, DataSource data)
        {
            startRecord(record, data);
            startDocument(document, data);
            addEncoding(new File(data.getColumn(3)));
            endDocument();
            endRecord();
        }

        /// <summary>Signs the object and writes the VEO file.</summary>
        public void endVEO()
        {
            if (_signer == null)
                throw new VEOError("a VEO needs a signature block");
            var signedObject = "<vers:SignedObject vers:VEOVersion=\"2.0\"><vers:ObjectMetadata><vers:ObjectType>" +
                               (_objectType ?? "Record") + "</vers:ObjectType><vers:ObjectCreationDate>" +
                               DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz") +
                               "</vers:ObjectCreationDate></vers:ObjectMetadata><vers:ObjectContent>" + _content +
                               "</vers:ObjectContent></vers:SignedObject>";
            var signature = SignatureBlock("vers:SignatureBlock vers:id=\"Revision-1-Signature-1\"", "vers:SignatureBlock",
                _signer, signedObject);
            var veo = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<vers:VERSEncapsulatedObject")
                .Append(Namespaces).Append(">\n<vers:Version>2.0</vers:Version>\n").Append(signature).Append('\n');
            if (_lockSigner != null)
                veo.Append(SignatureBlock("vers:LockSignatureBlock vers:signsSignatureBlock=\"Revision-1-Signature-1\"",
                    "vers:LockSignatureBlock", _lockSigner, signature)).Append('\n');
            veo.Append(signedObject).Append("\n</vers:VERSEncapsulatedObject>\n");
            System.IO.File.WriteAllText(_veoFile.getPath(), veo.ToString(), new UTF8Encoding(false));
        }

        private static string SignatureBlock(string start, string end, PFXUser signer, string signed)
        {
            return "<" + start + "><vers:SignatureAlgorithmIdentifier>1.2.840.113549.1.1.5</vers:SignatureAlgorithmIdentifier>" +
                   "<vers:Signer>" + System.Security.SecurityElement.Escape(signer.Certificate.Subject) + "</vers:Signer>" +
                   "<vers:Signature>" + signer.Sign(signed) + "</vers:Signature><vers:Certificate>" +
                   Convert.ToBase64String(signer.Certificate.RawData) + "</vers:Certificate></" + end + ">";
        }
    }
}
