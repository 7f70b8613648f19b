#region Using Directives

using System;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Entities
{	
	///<summary>
	/// An object representation of the 'Document_Property_Type' table. [No description found the database]
	///</summary>
	[Serializable, CLSCompliant(true)]
	public class DocumentPropertyType : DocumentPropertyTypeBase
	{
		#region Constructors

		///<summary>
		/// Creates a new <see cref="DocumentPropertyType"/> instance.
		///</summary>
		public DocumentPropertyType():base(){}
		#endregion Constructors
		
		#region Example Custom Method

        /// <summary>
        /// Not covered by any column list or copy logic in this file, so it is not copied or
        /// compared with the entity's other values.
        /// </summary>
        public short OldId { get; set;}

		#endregion
		
	} // End Class
} // End namespace
