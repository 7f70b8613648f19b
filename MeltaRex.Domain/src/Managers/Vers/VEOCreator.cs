/*
 * Builds signed VEO packages from a table data file, one package per top-level row group. The
 * constructor resolves the template directory, data file, PFX file and output directory. It then
 * creates the VEOGenerator, parses the record, file and document templates, and loads the signer.
 * buildVEOs opens a TableDataSource over the data file and calls buildNewVEO until the source is
 * at its end. Each buildNewVEO call consumes the rows of one package and signs and writes it
 * through endVEO. The generator, signer and fragments are set once in the constructor and only
 * read during building, so the constructor must finish before buildVEOs runs.
 */
using System;
using java.lang;
using java.util;
using VEOToolkitV2.VEOGenerator;
using File = java.io.File;

namespace MeltaRex.Domain.Managers.Vers
{
    using DataSource = VEOToolkitV2.VEOGenerator.DataSource;

    /// <summary>
    ///     Converted from VEOToolkitV2.VEOGenerator.VEOCreator
    /// </summary>
    public partial class VEOCreator
    {
        private File dataFile;
        /// <summary>
        /// The record, file and document fragments can stay null when template parsing fails, and
        /// buildNewVEO checks for that.
        /// </summary>
        private Fragment dData;
        private Fragment fData;
        private File outputDir;
        private string passwd;
        private File pfxFile;
        private Fragment rData;
        private PFXUser signer;
        private File templateDir;
        private bool verbose;
        private VEOGenerator vg;

        public VEOCreator(string dataFilePath, string templatesFolder,
            string certificateFilePath, string _certificatePassword, string outputFolder)
        {
            verbose = false;
            // openFile does not check that the path exists or is a directory; a bad path only
            // shows up when the file is used.
            templateDir = openFile("template file", templatesFolder, true);
            dataFile = openFile("data file", dataFilePath, false);
            pfxFile = openFile("PFX file", certificateFilePath, false);
            passwd = _certificatePassword;
            outputDir = openFile("output directory", outputFolder, true);
            // Each entry holds a flag and its quoted value in one string; the same array goes to
            // the generator and to every template parse.
            var args = new string[5];
            args[0] = "-d \"" + dataFilePath + "\"";
            args[1] = "-t \"" + templatesFolder + "\"";
            args[2] = "-s \"" + certificateFilePath + "\"";
            args[3] = "-p \"" + _certificatePassword + "\"";
            args[4] = "-o \"" + outputFolder + "\"";
            try
            {
                // Template names are fixed and resolved inside templateDir.
                vg = new VEOGenerator(new File(templateDir, "encodingTemplates"), args);
                rData = Fragment.parseTemplate(new File(templateDir, "record.txt"), args);
                fData = Fragment.parseTemplate(new File(templateDir, "file.txt"), args);
                dData = Fragment.parseTemplate(new File(templateDir, "document.txt"), args);
            }
            catch (VEOError)
            {
                // The error is rethrown only when the generator itself failed. If a later template
                // throws, the generator is kept and the fragments after it stay null; a failure on
                // file.txt, for example, leaves fData and dData null.
                if (vg == null) throw;
            }
            try
            {
                // A VEOError from loading the PFX file with the password propagates out of the
                // constructor.
                signer = new PFXUser(pfxFile.getPath(), passwd);
            }
            catch (VEOError exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Each argument is tested against every prefix on its own, case-insensitively, and the
        /// whole argument string is passed on as the value; "-v" must match exactly.
        /// </summary>
        private void configure(string[] args)
        {
            var i = 0;
            var usage = "veoCreator" + " -t <templateDir>" + " -d <dataFile>" + " -s <pfxFile>" +
                        " [-p <password>]" + " [-o <outputDir>]" + " [-v]";
            i = 0;
            try
            {
                while (i < args.Length)
                {
                    if (("" + args[i].ToLower()).StartsWith("-t"))
                    {
                        templateDir = openFile("template file", args[i], true);
                    }
                    if (("" + args[i].ToLower()).StartsWith("-d"))
                    {
                        dataFile = openFile("data file", args[i], false);
                    }
                    if (("" + args[i].ToLower()).StartsWith("-s"))
                    {
                        pfxFile = openFile("PFX file", args[i], false);
                    }
                    if (("" + args[i].ToLower()).StartsWith("-o"))
                    {
                        outputDir = openFile("output directory", args[i], true);
                    }
                    if (("" + args[i].ToLower()).StartsWith("-p"))
                    {
                        passwd = args[i];
                    }
                    if (args[i].ToLower().Equals("-v"))
                    {
                        verbose = true;
                    }
                    i++;
                }
            }
            catch (ArrayIndexOutOfBoundsException)
            {
            }
        }

        /// <summary>
        /// A null name makes the File constructor throw NullPointerException, which is caught, so
        /// null is returned. A failed canonical-path lookup is ignored and the File is still
        /// returned.
        /// </summary>
        private File openFile(string type, string name, bool isDirectory)
        {
            var path = (string)null;
            var file = (File)null;
            try
            {
                file = new File(name);
                path = file.getCanonicalPath();
            }
            catch (NullPointerException)
            {
            }
            catch (java.io.IOException)
            {
            }
            return file;
        }

        /// <summary>
        /// Returns null instead of throwing when templateDir is null, or when the template is
        /// missing, is a directory or fails to parse.
        /// </summary>
        private Fragment parseTemplate(string filename, string[] args)
        {
            var file = (File)null;
            var header = "VEOCreator.parseTemplate(): ";
            try
            {
                file = new File(templateDir, filename);
            }
            catch (NullPointerException)
            {
                return null;
            }
            if (!file.exists())
            {
                return null;
            }
            if (file.isDirectory())
            {
                return null;
            }
            Fragment findParent;
            try
            {
                findParent = Fragment.parseTemplate(file, args);
            }
            catch (VEOError)
            {
                return null;
            }
            return findParent;
        }

        /// <summary>
        /// Builds one package per top-level row group, numbered from 1. Returns the path of the
        /// last package, or empty if the data file has no rows. A VEOError reaches the caller, and
        /// the finally block closes the data file streams on success and on VEOError alike.
        /// </summary>
        public string buildVEOs()
        {
            // Stays empty when the data file has no rows, so an empty string is returned.
            var veoPath = string.Empty;
            TableDataSource tableDataSource = null;

            try
            {
                tableDataSource = new TableDataSource(dataFile);
                // Sequence numbers start at 1 and go to startVEO.
                int count = 1;
                // Every branch of buildNewVEO consumes at least one row, so this loop always
                // advances toward the end.
                while (!tableDataSource.isAtEnd())
                {
                    veoPath = buildNewVEO(count, tableDataSource);
                    count++;
                }
                return veoPath;
            }
            catch (VEOError exception)
            {
                exception.printStackTrace();
                throw;
            }
            finally
            {
                // Null when the TableDataSource constructor threw, so there are no streams to
                // close.
                if (tableDataSource != null)
                    tableDataSource.CloseFileStreams();
            }
        }

        private string buildNewVEO(int seqNo, DataSource tds)
        {
            File veoFile;
            var finalPath = string.Empty;
            var header = "VEOCreator.buildNewVEO(): ";
            if (outputDir == null)
            {
                // With no output directory, column 2 of the current row is used as the package
                // path as it stands.
                veoFile = new File(tds.getColumn(2));
            }
            else
            {
                // Column 2 and the output directory path are passed to GetAvailablePath, and the
                // package is written to the path it returns.
                string outputFilePath = ZendaRex.Helper.Folder.FolderUtility.GetAvailablePath(tds.getColumn(2), outputDir.getPath(), false);
                veoFile = new File(outputFilePath);
            }
            // The package is started and given its signature and lock-signature blocks, from the
            // one signer, before any content is added.
            vg.startVEO(veoFile, seqNo, 1);
            vg.addSignatureBlock(signer);
            vg.addLockSignatureBlock(1, signer);
            // The current row's type decides the package shape. For rows R, D, E, E, D, E, F the
            // first package holds one record with two documents, of two and one encodings, and the
            // F row starts the next package.
            if (tds.getRowType() == DataSource.DS_Record)
            {
                // Without a template only the current row is consumed and an empty package is
                // ended. Any document or encoding rows after it then each reach the final else
                // branch on later calls, one package per row.
                if (rData == null)
                {
                    tds.getNextRow();
                    endVEO(vg);
                    finalPath = veoFile.getPath();
                    return finalPath;
                }
                if (dData == null)
                {
                    tds.getNextRow();
                    endVEO(vg);
                    finalPath = veoFile.getPath();
                    return finalPath;
                }
                vg.startRecord(rData, tds);
                tds.getNextRow();
                while (tds.getRowType() == DataSource.DS_Document)
                {
                    vg.startDocument(dData, tds);
                    tds.getNextRow();
                    while (tds.getRowType() == DataSource.DS_Encoding)
                    {
                        // Column 2 of an encoding row is taken as the path of the content file.
                        vg.addEncoding(new File(tds.getColumn(2)));
                        tds.getNextRow();
                    }
                    vg.endDocument();
                }
                vg.endRecord();
            }
            else if (tds.getRowType() == DataSource.DS_File)
            {
                if (fData == null)
                {
                    tds.getNextRow();
                    endVEO(vg);
                    finalPath = veoFile.getPath();
                    return finalPath;
                }
                // A file row makes a package from that single row.
                vg.addFile(fData, tds);
                tds.getNextRow();
            }
            else if (tds.getRowType() == DataSource.DS_SimpleRecord)
            {
                if (rData == null)
                {
                    tds.getNextRow();
                    endVEO(vg);
                    finalPath = veoFile.getPath();
                    return finalPath;
                }
                if (dData == null)
                {
                    tds.getNextRow();
                    endVEO(vg);
                    finalPath = veoFile.getPath();
                    return finalPath;
                }
                // A simple-record row supplies both the record and its document from one row.
                vg.addSimpleRecord(rData, dData, tds);
                tds.getNextRow();
            }
            else
            {
                // Any other row type is consumed and yields a package with no content.
                tds.getNextRow();
                endVEO(vg);
                finalPath = veoFile.getPath();
                return finalPath;
            }
            endVEO(vg);
            finalPath = veoFile.getPath();
            return finalPath;
        }

        /// <summary>
        /// Signs the VEO that vg holds and writes it to its file.
        /// </summary>
        private static void endVEO(VEOGenerator vg)
        {
            vg.endVEO();
        }
    }
}
