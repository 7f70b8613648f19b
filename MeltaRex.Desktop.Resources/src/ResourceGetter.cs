/*
 * Copies resources embedded in the executing assembly either to a file on disk or into a string.
 * The two-argument SaveResourceAsFile makes a new temp folder and passes it to the three-argument
 * form, which also creates a temp folder itself when handed a blank one.
 */
using ZendaRex.Helper.Folder;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;


namespace MeltaRex.Desktop.Resources
{
    public class ResourceGetter
    {
        /// <summary>
        /// Prefix that GetSqlCreateDatabaseResource puts before the file names callers pass in.
        /// </summary>
        public static string RootNamespace = "MeltaRex.Desktop.Resources";

        public static string SaveResourceAsFile(string resourceName, string outputFilename)
        {
            string outputFolder = FolderUtility.CreateTempFolderWithShortGuid();

            return SaveResourceAsFile(resourceName, outputFilename, outputFolder);
        }

        public static string SaveResourceAsFile(string resourceName, string outputFilename,string outputFolder)
        {
            if(string.IsNullOrWhiteSpace(outputFolder))
            {
                outputFolder = FolderUtility.CreateTempFolderWithShortGuid();
            }
            // Makes sure a caller-supplied folder exists before File.Create writes into it.
            FolderUtility.CreateFolderIfDoesntExist(outputFolder);

            var assembly = Assembly.GetExecutingAssembly();
            // resourceName must be the full manifest name here, unlike
            // GetSqlCreateDatabaseResource, which builds the prefix itself.
            var resourceStream = assembly.GetManifestResourceStream(resourceName);
            if(resourceStream == null)
            {
                throw new Exception("cant find resource.");
            }
            var outputFullFilename = outputFolder + "\\" + outputFilename;
            // File.Create replaces any existing file of the same name.
            using (var fileStream = File.Create(outputFullFilename))
            {
                resourceStream.CopyTo(fileStream);
            }
            // The full path is returned so callers can find the file even when the temp folder was
            // chosen here.
            return outputFullFilename;
           
        }

        public static string GetSqlCreateDatabaseResource(string resourceName)
        
        {
            var assembly = Assembly.GetExecutingAssembly();
            // The name is prefixed with the root namespace and SqlCreateDatabase folder, so
            // callers pass only the file name, e.g. "Tables.sql" becomes
            // "MeltaRex.Desktop.Resources.SqlCreateDatabase.Tables.sql".
            resourceName = RootNamespace + ".SqlCreateDatabase." + resourceName;
            TextReader tr = new StreamReader(assembly.GetManifestResourceStream(resourceName));
            string contents = tr.ReadToEnd();
            tr.Close();
            return contents;
        }
    }
}
