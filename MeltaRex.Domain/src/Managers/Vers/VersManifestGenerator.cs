/*
 * Builds an XML set manifest that describes a batch of VEO files, either for an electronic
 * transfer or for a set of transfer media. main creates one ManifestGenerator and passes
 * command-line style options to configure. It then writes the preamble, the object list (plus a
 * media list for media transfers) and the postamble into one StringBuilder, and saves the result
 * to the given path. One SAX handler instance reads every VEO: processVEO resets the captured
 * fields, and startElement, characters and endElement fill them by matching the current element
 * path against captureElements. Progress and problems are written to a timestamp-named log file
 * instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using ikvm.extensions;
using java.io;
using java.util;
using java.text;
using javax.xml.parsers;
using org.xml.sax;
using StringBuffer = java.lang.StringBuffer;
using TimeZone = java.util.TimeZone;

namespace MeltaRex.Domain.Managers.Vers
{

    /// <summary>
    /// Outer container only; all the behaviour is in the nested ManifestGenerator, which is both
    /// the manifest writer and the SAX handler it parses with.
    /// </summary>
    public class VersManifestGenerator
    {

        /// <summary>
        /// Acts as its own SAX content handler, so the parse callbacks write straight into the
        /// per-VEO fields that processVEO reads once parsing stops.
        /// </summary>
        public class ManifestGenerator : org.xml.sax.helpers.DefaultHandler
        {
            /// <summary>
            /// Static, so every instance shares it and FilterVEOs can read it without a reference
            /// to the generator; configure's -v option overwrites it for all instances.
            /// </summary>
            private static String fileExtension;

            private String accessStatus;
            private int consignmentNumber;
            private String consignmentType;
            private String dateClosed;
            private String dateRegistered;
            /// <summary>
            /// Row index into captureElements of the element currently being recorded; endElement
            /// uses it as the switch selector.
            /// </summary>
            private int elementFound;
            /// <summary>
            /// Stack of qualified names from the root down to the current element, so startElement
            /// can compare a candidate with its parent and grandparent.
            /// </summary>
            private Stack elementsFound;
            /// <summary>
            /// Reused text buffer; startElement clears it, characters appends escaped text, and
            /// endElement copies it into the matching field.
            /// </summary>
            private StringBuffer elementValue;
            private String fileIdentifier;
            private String function;
            /// <summary>
            /// True unless -m was given; it picks the transfer wrapper element and whether main
            /// builds a media list.
            /// </summary>
            private bool internetExport;
            private String mediaType;
            private String recIdentifier;
            /// <summary>
            /// Set once a vers:RecordMetadata element is opened; processVEO then writes a nil end
            /// date instead of a closed date.
            /// </summary>
            private bool record;
            /// <summary>
            /// True only between the start of a matched element and its next start or end event,
            /// which keeps text from unmatched elements out of elementValue.
            /// </summary>
            private bool recording;
            private SAXParser sax;
            private String sentence;
            private File sourceDirectory;
            private SAXParserFactory spf;
            private String subject;
            private String titleWords;
            private String transferId;
            /// <summary>
            /// When true, processVEO gives the parser a base system identifier, against which
            /// relative identifiers in the VEO are resolved.
            /// </summary>
            private bool useStdDtd;
            private int vaNumber;
            private int vprsNumber;

            /// <summary>
            /// Each row is a path pattern: column 0 is the element itself, column 1 its parent and
            /// column 2 its grandparent, and an empty string matches anything. The first matching
            /// row wins, so both vers:Text rows depend on their parent to tell them apart. The row
            /// index is the case number in endElement, so reordering rows changes which field gets
            /// each value.
            /// </summary>
            private String[,] captureElements = new String[,] {

                {"vers:Text", "vers:FileIdentifier", "vers:VEOIdentifier"}, 	//4.1.1.2
                {"vers:Text", "vers:VERSRecordIdentifier", "vers:VEOIdentifier"},		//4.1.1.3
                {"naa:TitleWords", "naa:Title", ""},		//4.1.1.4
                {"naa:FunctionDescriptor", "naa:Function", ""},	//4.1.1.9
                {"naa:ActivityDescriptor", "naa:Function", ""},	//4.1.1.9
                {"naa:ThirdLevelDescriptor", "naa:Function", ""},	//4.1.1.9
                {"vers:Keyword", "vers:Subject", ""},					//4.1.1.10
                {"vers:KeywordLevel", "vers:Subject", ""},					//4.1.1.10
                {"naa:AccessStatus", "naa:RightsManagement", ""},	//4.1.1.12
                {"naa:Sentence", "", ""},	//4.1.1.28
                {"naa:DateTimeRegistered", "", ""},	//4.1.1.31
				{"vers:DateTimeClosed", "", ""} //4.1.1.34

			};


            public ManifestGenerator()
            {
                try
                {
                    // The parser is built non-validating, with external general and parameter
                    // entities, external DTD loading and XInclude processing all turned off, so a
                    // VEO is read without fetching anything it references.
                    this.spf = SAXParserFactory.newInstance();
                    this.spf.setValidating(false);
                    this.spf.setFeature("http://xml.org/sax/features/external-general-entities", false);
                    this.spf.setFeature("http://xml.org/sax/features/external-parameter-entities", false);
                    this.spf.setFeature("http://apache.org/xml/features/nonvalidating/load-external-dtd", false);
                    this.spf.setXIncludeAware(false);
                    // The single parser created here is reused for every VEO that processVEO
                    // reads.
                    this.sax = this.spf.newSAXParser();
                }
                catch (org.xml.sax.SAXNotRecognizedException sae) { }
                catch (org.xml.sax.SAXNotSupportedException e) { }
                catch (ParserConfigurationException e2) { }
                catch (org.xml.sax.SAXException e3) { }

                // Defaults until configure runs: the current directory as the source, internet
                // export, and -1 as the "not given" mark for the VA, VPRS and consignment numbers.
                this.sourceDirectory = new File(".");
                // Written through the static field, so creating a new instance resets the
                // extension that every filter uses back to .veo.
                fileExtension = ".veo";
                this.internetExport = true;
                this.mediaType = null;
                this.vaNumber = -1;
                this.vprsNumber = -1;
                this.consignmentType = null;
                this.consignmentNumber = -1;
                this.transferId = null;
                this.useStdDtd = true;

                this.elementValue = new StringBuffer();
            }

            /// <summary>
            /// Reads option pairs left to right, so a later repeat of an option overrides an
            /// earlier one.
            /// </summary>
            public void configure(String[] args)
            {
                int i;
                String usage = "manifestGenerator -va <number> -vprs <number> -p|r|t|u <number> -tr <id> [-m <media type>] [-d <directory>] [-v extension] [-n]";
                try
                {
                    // Each branch advances i past the option and its value. A value missing at the
                    // end of args raises an index exception, which ends option parsing quietly and
                    // keeps whatever was already set.
                    for (i = 0; i < args.Length; )
                    {
                        if (args[i].Equals("-va"))
                        {
                            i++;
                            // An unparseable number becomes 0 through parseInt, not an error.
                            this.vaNumber = parseInt("VA", args[i]);
                            i++;
                        }
                        else if (args[i].Equals("-vprs"))
                        {
                            i++;
                            this.vprsNumber = parseInt("VPRS", args[i]);
                            i++;
                        }
                        else if (args[i].Equals("-p") || args[i].Equals("-r") || args[i].Equals("-t") || args[i].Equals("-u"))
                        {
                            // The flag letter itself becomes the consignment type, and the number
                            // that follows is the consignment number; for example "-t 12" gives
                            // type T and number 12.
                            if (args[i].Equals("-p"))
                                this.consignmentType = "P";
                            else if (args[i].Equals("-r"))
                                this.consignmentType = "R";
                            else if (args[i].Equals("-t"))
                                this.consignmentType = "T";
                            else
                                this.consignmentType = "U";
                            
                            i++;
                            this.consignmentNumber = this.parseInt("Consignment", args[i]);
                            i++;
                        }
                        else if (args[i].Equals("-tr"))
                        {
                            i++;
                            this.transferId = args[i];
                            i++;
                        }
                        else if (args[i].Equals("-d"))
                        {
                            i++;
                            String dname = "";
                            // A relative path is resolved against the process working directory
                            // when the files are later listed.
                            this.sourceDirectory = new File(args[i]);
                            try
                            {
                                dname = this.sourceDirectory.getCanonicalPath();
                            }
                            catch (java.io.IOException e) { }
                            i++;
                        }
                        else if (args[i].Equals("-n"))
                        {
                            // Makes processVEO parse without a base system identifier.
                            this.useStdDtd = false;
                            i++;
                        }
                        else if (args[i].Equals("-v"))
                        {
                            i++;
                            // Stored lowercased and compared with the file's suffix from its last
                            // dot, so it must include the dot; "-v .VEO" matches "a.veo" and
                            // "B.Veo".
                            fileExtension = args[i].toLowerCase();
                            i++;
                        }
                        else if (args[i].Equals("-m"))
                        {
                            // Giving any media type switches the run to a media export. dds, lto,
                            // cd and dvd are matched case-insensitively and replaced with fixed
                            // labels; any other text is used as given.
                            this.internetExport = false;
                            i++;
                            this.mediaType = args[i];
                            if (this.mediaType.toLowerCase().Equals("dds"))
                            {
                                this.mediaType = "DDS TAPE";
                            }
                            else if (this.mediaType.toLowerCase().Equals("lto"))
                            {
                                this.mediaType = "LTO TAPE";
                            }
                            else if (this.mediaType.toLowerCase().Equals("cd"))
                            {
                                this.mediaType = "CD";
                            }
                            else if (this.mediaType.toLowerCase().Equals("dvd"))
                            {
                                this.mediaType = "DVD";
                            }
                            i++;
                        }
                        else
                        {
                            // Unknown tokens are skipped one at a time, so a stray value after an
                            // unknown flag is itself treated as a flag and skipped.
                            i++;
                        }
                    }
                }
                catch (java.lang.ArrayIndexOutOfBoundsException)
                {
                }
                catch (IndexOutOfRangeException)
                {
                }
                // Only the VA number is checked afterwards, and a missing one is only logged;
                // processing still goes ahead with -1.
                if (vaNumber == -1)
                {
                    WriteToLogFile("You must specify a VA number");
                    WriteToLogFile(usage);
                }
            }

            /// <summary>
            /// Returns 0 for text that Integer.parseInt rejects, so "abc" and "0" give the same
            /// result.
            /// </summary>
            private int parseInt(String purpose, String s)
            {
                int i = 0;
                try
                {
                    i = java.lang.Integer.parseInt(s);
                }
                catch (java.lang.NumberFormatException)
                { }
                return i;
            }

            /// <summary>
            /// Opens the manifest root and transfer wrapper and writes the header fields in a fixed
            /// order; writePostamble must close the same wrapper.
            /// </summary>
            public void writePreamble(StringBuilder xml)
            {
                xml.AppendLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                xml.AppendLine("<dam:set_manifest");
                xml.AppendLine("\txmlns:dam=\"http://www.prov.vic.gov.au/digitalarchive/\"");
                xml.AppendLine("\txmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"");
                xml.AppendLine("\txsi:schemaLocation=\"http://www.prov.vic.gov.au/digitalarchive/");
                xml.AppendLine("\thttp://www.prov.vic.gov.au/digitalarchive/setManifest_1_0_0.xsd\">");
                if (this.internetExport)
                    xml.AppendLine(" <dam:electronic_transfer>");
                else
                    xml.AppendLine(" <dam:media_transfer>");
                xml.Append("  <dam:created_timestamp>");
                // Zero tells versDateTime to use the current time instead of a file time.
                xml.Append(this.versDateTime(0L));
                xml.AppendLine("</dam:created_timestamp>");
                xml.Append("  <dam:agency_id>");
                xml.Append(this.vaNumber);
                xml.AppendLine("</dam:agency_id>");
                xml.AppendLine("  <dam:series_type>VPRS</dam:series_type>");
                xml.Append("  <dam:series_number>");
                xml.Append(this.vprsNumber);
                xml.AppendLine("</dam:series_number>");
                xml.Append("  <dam:job_id>");
                // The job id is the transfer id prefixed with "TR "; with no -tr option it reads
                // "TR " followed by nothing.
                xml.Append("TR "+this.transferId);
                xml.AppendLine("</dam:job_id>");
                xml.Append("  <dam:consignment_type>");
                xml.Append(this.consignmentType.toUpperCase());
                xml.AppendLine("</dam:consignment_type>");
                xml.Append("  <dam:consignment_number>");
                // Pads the consignment number to four digits: 7 becomes "0007", 42 becomes "0042"
                // and 512 becomes "0512". Values of 10000 or more match no branch, so the element
                // is written empty.
                if (this.consignmentNumber < 10)
                    xml.Append("000" + this.consignmentNumber);
                else if (this.consignmentNumber < 100)
                    xml.Append("00" + this.consignmentNumber);
                else if (this.consignmentNumber < 1000)
                    xml.Append("0" + this.consignmentNumber);
                else if (this.consignmentNumber < 10000)
                    xml.Append(this.consignmentNumber);
                xml.AppendLine("</dam:consignment_number>");
            }

            /// <summary>
            /// Closes the same wrapper element that writePreamble opened, chosen by the same
            /// internetExport flag.
            /// </summary>
            public void writePostamble(StringBuilder xml)
            {
                if (this.internetExport)
                    xml.AppendLine(" </dam:electronic_transfer>");
                else
                    xml.AppendLine(" </dam:media_transfer>");
                xml.AppendLine("</dam:set_manifest>");
            }

            public bool isInternetExport()
            {
                return this.internetExport;
            }


            /// <summary>
            /// Treats each immediate subdirectory of the source as one media item. All VEOs from
            /// all media go into a single object list first, and a media list follows with one
            /// entry per subdirectory.
            /// </summary>
            public void processMediaExport(StringBuilder xml)
            {
                File[] dirs;
                FilterDirectories fd;
                int i;
                String dirPath;
                if (!this.sourceDirectory.isDirectory()) {
                    dirPath = String.Empty;
                    try
                    {
                        dirPath = this.sourceDirectory.getCanonicalPath();
                    }
                    catch (java.io.IOException e) { }
                    WriteToLogFile("Source directory '" + dirPath + "' is not a directory");
                }
                fd = new FilterDirectories();
                // listFiles keeps only what FilterDirectories accepts, so plain files sitting
                // directly in the source directory are ignored here.
                dirs = this.sourceDirectory.listFiles(fd);
                xml.AppendLine("  <dam:manifest_object_list>");
                for (i = 0; i < dirs.Length; i++)
                {
                    dirPath = String.Empty;
                    try
                    {
                        dirPath = dirs[i].getCanonicalPath();
                    }
                    catch (java.io.IOException e) { }
                    WriteToLogFile("Processing media '" + dirPath + "'");
                    this.processVEOs(dirs[i], xml);
                }
                xml.AppendLine("  </dam:manifest_object_list>");
                xml.AppendLine("  <dam:media_list>");
                // Walks the same dirs array a second time, so entry n of the media list describes
                // the nth directory processed above.
                for (i = 0; i < dirs.Length; i++)
                {
                    xml.AppendLine("   <dam:media_item>");
                    xml.Append("    <dam:media_written>");
                    // The directory's last-modified time stands for the date the media was
                    // written; a value of 0 from lastModified would make versDateTime use the
                    // current time.
                    xml.Append(this.versDateTime(dirs[i].lastModified()));
                    xml.AppendLine("</dam:media_written>");
                    xml.Append("    <dam:media_item>");
                    // Media numbering is 1-based, and every item carries the total count; with
                    // three subdirectories the items are numbered 1, 2 and 3, each with total 3.
                    xml.Append(i + 1);
                    xml.AppendLine("</dam:media_item>");
                    xml.Append("    <dam:media_item_total>");
                    xml.Append(dirs.Length);
                    xml.AppendLine("</dam:media_item_total>");
                    xml.Append("    <dam:media_type>");
                    xml.Append(this.mediaType);
                    xml.AppendLine("</dam:media_type>");
                    xml.AppendLine("   </dam:media_item>");
                }
                xml.AppendLine("  </dam:media_list>");
            }

            /// <summary>
            /// Reads VEOs only from the source directory itself, not from its subdirectories, and
            /// writes no media list.
            /// </summary>
            public void processInternetExport(StringBuilder xml)
            {
                if (!this.sourceDirectory.isDirectory()) {
                        String dirPath = String.Empty;
                        try
                        {
                            dirPath = this.sourceDirectory.getCanonicalPath();
                        }
                        catch (java.io.IOException e) { }
                        WriteToLogFile("Source directory '" + dirPath + "' is not a directory");
                }
                xml.AppendLine("  <dam:manifest_object_list>");
                this.processVEOs(this.sourceDirectory, xml);
                xml.AppendLine("  </dam:manifest_object_list>");
            }


            /// <summary>
            /// Parses one VEO, keeps only the first metadata block, and returns its
            /// manifest_object_item fragment. Missing values fall back to fixed text: "No
            /// classification", "None" or "Not closed".
            /// </summary>
            public String processVEO(File veo)
            {
                FileInputStream fin;
                BufferedInputStream bin;
                StringBuilder xml;
                if (veo == null)
                    throw new IOException("veo must not be null");

                // The handler is shared by every file, so each captured field is cleared here, and
                // values from the previous VEO cannot leak into this one.
                this.record = false;
                this.fileIdentifier = null;
                this.recIdentifier = null;
                this.titleWords = null;
                this.function = null;
                this.subject = null;
                this.accessStatus = null;
                this.sentence = null;
                this.dateRegistered = null;
                this.dateClosed = null;
                // A fresh stack also drops any names left over when the previous parse was stopped
                // part-way.
                this.elementsFound = new Stack();

                fin = new FileInputStream(veo);
                bin = new BufferedInputStream(fin);
                try
                {
                    if (this.useStdDtd)
                        this.sax.parse(bin, this, "http://www.prov.vic.gov.au/vers/standard/");
                    else
                        this.sax.parse(bin, this);
                }
                catch (SAXException saxe)
                {
                    // endElement throws a SAXException with the message "Finished Parse" to stop
                    // reading early, so that message counts as success. Any other parse error is
                    // printed, and the method returns a newline with no item for this file.
                    if (!saxe.getMessage().Equals("Finished Parse"))
                    {
                        saxe.printStackTrace();
                        return "\n";
                    }
                }
                bin.close();
                fin.close();

                xml = new StringBuilder();
                xml.Append("   <dam:manifest_object_item>\n");
                xml.Append("    <dam:computer_filename>");
                // Every value passes through trunc, which trims it and caps it at the element's
                // length limit; null values become empty text.
                xml.Append(this.trunc(veo.getName(), 256));
                xml.Append("</dam:computer_filename>\n");
                xml.Append("    <dam:file_identifier>");
                xml.Append(this.trunc(this.fileIdentifier, 32));
                xml.Append("</dam:file_identifier>\n");
                // Writes an explicit xsi:nil element instead of omitting it when no VERS record
                // identifier was captured.
                if (this.recIdentifier != null)
                {
                    xml.Append("    <dam:vers_record_identifier>");
                    xml.Append(this.trunc(this.recIdentifier, 32));
                    xml.Append("</dam:vers_record_identifier>\n");
                }
                else
                {
                    xml.Append("    <dam:vers_record_identifier xsi:nil=\"true\"/>\n");
                }
                xml.Append("    <dam:veo_title>\n");
                xml.Append(this.trunc(this.titleWords, 1024) + "\n");
                xml.Append("    </dam:veo_title>\n");
                // Function descriptors take priority over subject keywords for the classification;
                // subject is used only when no function text was captured.
                if (this.function != null)
                {
                    xml.Append("    <dam:veo_classification>\n");
                    xml.Append(this.trunc(this.function, 1024) + "\n");
                    xml.Append("    </dam:veo_classification>\n");
                }
                else if (this.subject != null)
                {
                    xml.Append("    <dam:veo_classification>\n");
                    xml.Append(this.trunc(this.subject, 1024) + "\n");
                    xml.Append("    </dam:veo_classification>\n");
                }
                else
                {
                    xml.Append("    <dam:veo_classification>");
                    xml.Append("No classification");
                    xml.Append("</dam:veo_classification>\n");
                }
                if (this.accessStatus != null)
                {
                    xml.Append("    <dam:veo_access_category>");
                    xml.Append(this.trunc(this.accessStatus, 1024));
                    xml.Append("</dam:veo_access_category>\n");
                }
                else
                {
                    xml.Append("    <dam:veo_access_category>");
                    xml.Append("None");
                    xml.Append("</dam:veo_access_category>\n");
                }
                xml.Append("    <dam:veo_disposal_authority>");
                xml.Append(this.trunc(this.sentence, 1024));
                xml.Append("</dam:veo_disposal_authority>\n");
                xml.Append("    <dam:veo_date_range>\n");
                xml.Append("     <dam:veo_start_date>");
                // If an object has no DateTimeRegistered, the start date is left empty.
                xml.Append(this.dateRegistered == null ? "" : this.dateRegistered.trim());
                xml.Append("</dam:veo_start_date>\n");
                // A VEO that contained record metadata always gets a nil end date, even if a
                // closed date was also captured.
                if (this.record)
                {
                    xml.Append("     <dam:veo_end_date xsi:nil=\"true\"/>\n");
                }
                else if (this.dateClosed != null)
                {
                    xml.Append("     <dam:veo_end_date>");
                    xml.Append(this.dateClosed.trim());
                    xml.Append("</dam:veo_end_date>\n");
                }
                else
                {
                    xml.Append("     <dam:veo_end_date>");
                    xml.Append("Not closed");
                    xml.Append("</dam:veo_end_date>\n");
                }
                xml.Append("    </dam:veo_date_range>\n");
                xml.Append("    <dam:size_kb>");
                // Size is whole thousands of bytes by integer division, so 1999 bytes gives 1 and
                // 999 bytes gives 0.
                xml.Append(java.lang.Math.round(veo.length() / 1000L));
                xml.Append("</dam:size_kb>\n");
                xml.Append("   </dam:manifest_object_item>\n");
                return xml.ToString();
            }

            /// <summary>
            /// Trims the value, then shortens it to exactly maxLen characters, ending in "*", when
            /// it is longer. For example "abcdef" with maxLen 4 becomes "abc*". Null becomes "" and
            /// maxLen is raised to at least 1.
            /// </summary>
            private String trunc(String value, int maxLen)
            {
                String s = value == null ? "" : value.trim();
                if (maxLen < 1)
                    maxLen = 1;
                if(s.Length > maxLen)
                    s = s.Substring(0, maxLen - 1) + "*";
                return s;
            }


            /// <summary>
            /// Pushes the element name, then finds the first captureElements row whose non-empty
            /// entries match this element, its parent and its grandparent on the stack. When a row
            /// matches, text for this element is recorded.
            /// </summary>
            public override void startElement(String uri, String localName,
                String qName, org.xml.sax.Attributes attributes)
            {
                
                elementsFound.push(qName);
                if (qName.Equals("vers:RecordMetadata")) {
                    record = true;
                }

                bool match = false;
                // Reset on every start, so a later element that matches no row leaves elementFound
                // at 0; recording stays false in that case and the index is ignored.
                elementFound = 0;
                for (int j = 0; j < captureElements.GetLength(0); j++) {
                    int i = 0;
                    for (; i < captureElements.GetLength(1); i++) {
                        // For column i the stack entry i levels above the top is compared, so
                        // column 0 is the element just pushed, column 1 its parent and column 2
                        // its grandparent.
                        if (!captureElements[j,i].Equals(elementsFound.elementAt(elementsFound.size() - i - 1)) && //check each element (including the element
                            !captureElements[j,i].Equals("")) //and its ancestors for a match (ignore blank elements)
                            break;
                    }
                    // Reaching the end of the columns means no column failed, so row j is a full
                    // match.
                    if (i == captureElements.GetLength(1)) {
                        this.elementFound = j;
                        match = true;
                        break;
                    }
                }
                if (match)
                    this.recording = true;
                else
                    this.recording = false;
                // Clearing here means that, for a matched element, only text that arrives before
                // its first child starts is kept.
                this.elementValue.setLength(0);
            }

            /// <summary>
            /// SAX may deliver one element's text in several calls, so each call appends to the
            /// buffer instead of replacing it.
            /// </summary>
            public override void characters(char[] ch, int start, int length)
            {
                if (!this.recording)
                    return;
                // SAX passes entity-decoded text, so &, < and > are escaped again before the text
                // is copied into the manifest XML; "A & B" is stored as "A &amp; B".
                for (int i = start; i < start + length; i++)
                    if (ch[i] == '&')
                        this.elementValue.append("&amp;");
                    else if (ch[i] == '<')
                        this.elementValue.append("&lt;");
                    else if (ch[i] == '>')
                        this.elementValue.append("&gt;");
                    else
                        this.elementValue.append(ch[i]);
            }

            /// <summary>
            /// Stores the recorded text in the field chosen by the matched row, pops the element,
            /// and throws to end parsing once the first record or file metadata element closes.
            /// </summary>
            public override void endElement(String uri, String localName, String qName)
            {
                if (this.recording)
                {
                    switch (this.elementFound)
                    {
                        case 0:
                            this.fileIdentifier = this.elementValue.ToString();
                            break;
                        case 1:
                            this.recIdentifier = this.elementValue.ToString();
                            break;
                        case 2:
                            this.titleWords = this.elementValue.ToString();
                            break;
                        // Function and descriptor texts are joined with single spaces in document
                        // order; for example a function "Finance" and an activity "Audit" give
                        // "Finance Audit".
                        case 3:
                            if (this.function == null)
                                this.function = this.elementValue.ToString();
                            else
                                this.function = this.function + " " + this.elementValue;
                            break;
                        // Appends without a null check; string concatenation treats a null
                        // function as empty, which leaves a leading space that trunc later trims.
                        case 4:
                            this.function = this.function + " " + this.elementValue;
                            break;
                        case 5:
                            this.function = this.function + " " + this.elementValue;
                            break;
                        // Keyword and KeywordLevel texts build one space-separated subject string,
                        // in the same way as the function descriptors.
                        case 6:
                            if (this.subject == null)
                                this.subject = this.elementValue.ToString();
                            else
                                this.subject = this.subject + " " + this.elementValue;
                            break;
                        case 7:
                            if (this.subject == null)
                                this.subject = this.elementValue.ToString();
                            else
                                this.subject = this.subject + " " + this.elementValue;
                            break;
                        case 8:
                            this.accessStatus = this.elementValue.ToString();
                            break;
                        case 9:
                            this.sentence = this.elementValue.ToString();
                            break;
                        case 10:
                            this.dateRegistered = this.elementValue.ToString();
                            break;
                        case 11:
                            this.dateClosed = this.elementValue.ToString();
                            break;
                    }
                }
                // Recording stops at every end tag, so parent text that follows a closed child
                // element is not captured.
                this.recording = false;
                this.elementsFound.pop();

                // The thrown exception stops the parse once the first record or file metadata
                // block has been read; processVEO treats this message as a normal finish.
                if (qName.Equals("vers:RecordMetadata") ||
                    qName.Equals("vers:FileMetadata"))
                    throw new SAXException("Finished Parse");
            }

            /// <summary>
            /// Formats a time as an ISO 8601 style timestamp in the default time zone; 0 means now.
            /// </summary>
            private String versDateTime(long ms)
            {
                TimeZone tz = TimeZone.getDefault();
                SimpleDateFormat sdf = new SimpleDateFormat("yyyy-MM-dd'T'HH:mm:ssZ");
                Date then;
 
                sdf.setTimeZone(tz);
                if (ms == 0L)
                    then = new Date();
                else
                    then = new Date(ms);
                String s = sdf.format(then);
                // SimpleDateFormat's Z gives a 24-character result ending in an offset such as
                // +1000. Splitting after character 22 inserts a colon, so the offset becomes
                // +10:00.
                return (s.Substring(0, 22) + ":" + s.Substring(22, 2));
            }

            /// <summary>
            /// Lists the files in one directory that match the VEO extension and appends one
            /// manifest item per file, in the order listFiles returns them.
            /// </summary>
            public void processVEOs(File directory, StringBuilder xml)
            {   
                File[] veoFiles;
                int i;
                if (!directory.isDirectory()) {
                    String dirName = String.Empty;
                    try
                    {
                        dirName = directory.getCanonicalPath();
                    }
                    catch (java.io.IOException e) { }
                    WriteToLogFile("File '" + dirName + "' must be a directory to contain VEOs");
                }
                // Only files whose suffix from the last dot equals fileExtension, ignoring case,
                // are processed; subdirectories are never included.
                veoFiles = directory.listFiles(
                    new FilterVEOs());
                
                // Start and end are logged as seconds since the epoch so the run time can be read
                // from the log.
                WriteToLogFile("Start " + (new Date().getTime() / 1000));

                for (i = 0; i < veoFiles.Length; i++)
                {
                    try
                    {
                        // Logs only the names of files at indexes 0, 10, 20 and so on, as a
                        // progress marker.
                        if (i % 10 == 0)
                        {
                            WriteToLogFile(veoFiles[i].getName());
                        }
                        // AppendLine adds a newline after each fragment, which already ends in
                        // one, so items are separated by blank lines.
                        xml.AppendLine(this.processVEO(veoFiles[i]));
                    }
                    catch (IOException e)
                    {
                        // An IOException from a file is logged, that file is left out, and
                        // processing goes on with the next file.
                        WriteToLogFile(e.getMessage());
                    }
                }
                WriteToLogFile("End " + (new Date().getTime()/1000));
            }

            /// <summary>
            /// Runs the whole sequence in the order the output needs: configure first, then
            /// preamble, then the media or internet body, then the postamble. The result is written
            /// to xmlMainfestPath in one call, replacing any existing file.
            /// </summary>
            public static void main(String[] args, string xmlMainfestPath)
            {
                ManifestGenerator manifestGenerator = new ManifestGenerator();
                StringBuilder xml = new StringBuilder();
                manifestGenerator.configure(args);
                manifestGenerator.writePreamble(xml);

                if (!manifestGenerator.isInternetExport())
                    manifestGenerator.processMediaExport(xml);
                else
                    manifestGenerator.processInternetExport(xml);

                manifestGenerator.writePostamble(xml);
                System.IO.File.WriteAllText(xmlMainfestPath, xml.toString());
            }

            public void WriteToLogFile(String error)
            {
                try
                {
                    // The log file name is the current local time to the second, written in the
                    // working directory, and each call writes only its own message to that name.
                    String logName = new SimpleDateFormat("yyyyMMdd_HHmmss").format(Calendar.getInstance().getTime());
                    File logFile = new File(logName);
                    BufferedWriter writer = new BufferedWriter(new FileWriter(logFile));
                    writer.write(error);
                    writer.close();
                }
                catch (java.lang.Exception e)
                {
                    e.printStackTrace();
                }
            }

            /// <summary>
            /// Keeps only subdirectories; processMediaExport uses it to find one directory per
            /// media item.
            /// </summary>
            private class FilterDirectories : FileFilter
            {
                public bool accept(File f)
                {
                    return f.isDirectory();
                }
            }

            private class FilterVEOs : FileFilter
            {
                public FilterVEOs()
                {
                }

                public bool accept(File f)
                {
                    if (f.isDirectory())
                        return false;
                    String n = f.getName();
                    // A name with no dot is rejected; otherwise the suffix from the last dot, dot
                    // included, is the extension that gets compared.
                    int i = n.lastIndexOf('.');
                    if (i == -1)
                        return false;
                    // The lowercased suffix is compared with the shared static fileExtension, so
                    // "report.VEO" matches the default ".veo" and "report.veo.bak" does not.
                    if (!n.Substring(i).toLowerCase().Equals(ManifestGenerator.fileExtension))
                        return false;
                    return true;
                }
            }
        }
    }
}
