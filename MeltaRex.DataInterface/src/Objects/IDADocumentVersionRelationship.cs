using System;

namespace MeltaRex.DataInterface.Objects
{
    /// <summary>
    /// A Document Version Relationship is provide the links between multiple versions of a given document (or collection of versions).
    /// </summary>
    public interface IDADocumentVersionRelationship        
    {
        /// <summary>
        /// Links one document version to its parent and to the first document of the chain.
        /// </summary>
        int Document_ID { get; set; }
        /// <summary>
        /// Document_Version is a short, so at most 32767 positive version numbers fit.
        /// </summary>
        short Document_Version { get; set; }
        int Parent_Document_ID { get; set; }
        int Initial_Document_ID { get; set; }
        string Document_Type { get; set; }


    }
}
