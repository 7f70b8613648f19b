namespace MeltaRex.Domain.DocData.Utilities
{
    using System.IO;
    using ZendaRex.Helper.Desktop.Controls;
    using ZendaRex.Helper.Folder;
    using MeltaRex.Domain.Context;
    using MeltaRex.Domain.Docs.Entities;
    using MeltaRex.Domain.Managers;

    public class DocDataUtility
    {
        /// <summary>
        /// It is used to get the filename that will be the default, when you save the file out.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="obj">It can be a CacheObject with a tag of doc, or a Doc, or a doc_ID</param>
        public static string GetAvailablePath(SessionBase session, object obj)
        {
            string file_Save_Name = string.Empty;

            var blMngr = new BLDocumentManager(session);

            if (obj is Doc || obj is int || obj is CacheObject)
            {
                Doc d = null;

                if (obj is int)
                    d = blMngr.Read_Document_Info_ByID((int)obj);
                else if (obj is Doc)
                    d = (Doc)obj;
                else if (obj is CacheObject)
                {
                    CacheObject cacheObj = (CacheObject)obj;

                    if (cacheObj.CacheItemType == CacheItemStructEnum.CachedDocument)
                        d = (Doc)cacheObj.Tag;
                }

                if (d == null)
                    return string.Empty;

                // The profile setting must convert to a bool, or this throws.
                bool display_File_Name_For_Saving_File_Out = System.Convert.ToBoolean(session.UserProfileSettings.Use_Display_File_Name_For_Saving_File_Out);

                // An empty description (none of its property types chosen) gives the file's own name,
                // as opening and previewing a document do.
                if (display_File_Name_For_Saving_File_Out && FolderUtility.GetSafeFilename(d.FileDescription) != string.Empty)
                    file_Save_Name = FolderUtility.GetSafeFilename(d.FileDescription) + d.File_Extension;
                else
                    file_Save_Name = d.Original_File_Name;

                // This fallback runs only for a Doc argument. It sets Output_File_Name on that
                // doc, but the value returned stays empty.
                if (string.IsNullOrEmpty(file_Save_Name))
                    if (obj is Doc)
                    {
                        var doc = obj as Doc;

                        string file_Save_Name1 = doc.FileDescription;

                        // Checks only for an empty string, so a null description is not replaced.
                        if (file_Save_Name1 == string.Empty)
                        {
                            // For example, "report.pdf" becomes "report". A name with nothing
                            // before the extension falls back to the full name.
                            file_Save_Name1 = Path.GetFileNameWithoutExtension(doc.Original_File_Name);


                            if (string.IsNullOrEmpty(file_Save_Name1))
                                file_Save_Name1 = doc.Original_File_Name;
                                 
                        }

                        doc.Output_File_Name = file_Save_Name1 + doc.File_Extension;
                    }

            }

            return file_Save_Name;
        }
    }
}
