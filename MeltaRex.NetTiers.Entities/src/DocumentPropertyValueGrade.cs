using System;
using System.Data.SqlClient;
using System.Xml.Serialization;

using NetTiers = MeltaRex.NetTiers;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;

#region NetTiers custom includes

#endregion NetTiers custom includes


namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Wraps the 'Document_PropertyValue_Grade' table.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class DocumentPropertyValueGrade : DocumentPropertyValueGradeBase
	{
#region Constructors


		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueGrade"/> class.
        /// </summary>
        public DocumentPropertyValueGrade()
            : base()
		{}
        
#endregion Constructors

#region Convenience Methods

#endregion Convenience Methods

#region Custom Methods

#endregion Custom Methods

	}
}
