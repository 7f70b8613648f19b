/*
 * Describes a template with a long id, integer type id, name, active flag and a non-nullable date.
 */
using System;

namespace MeltaRex.DataInterface.Objects
{
    public interface IDATemplate
    {
        long Template_ID { get; set; }

        int Template_Type_ID { get; set; }

        string Template_Name { get; set; }

        bool Template_Active { get; set; }

        DateTime Template_Date { get; set; }
    }
}
