/*
 * Declares create, read, update, delete and validate operations for templates keyed by long IDs,
 * reporting results as bools or IDATemplate objects.
 */
using System.Collections.Generic;

using MeltaRex.DataInterface.Objects;

namespace MeltaRex.DataInterface.Managers
{
    /// <summary>
    /// Interface for the DATemplateManager class.
    /// </summary>
    public interface IDATemplateManager
    {
        /// <summary>
        /// Returns a list even though it takes a single templateID, so callers handle zero, one or
        /// several results.
        /// </summary>
        List<IDATemplate> Select_Template_List(long templateID);

        IDATemplate Read_Template_ByID(long templateID);

        bool Insert_Template(IDATemplate template);

        bool Validate_Template(long templateID);

        bool Update_Template(IDATemplate template);

        bool Delete_Template(long templateID);
    }
}
