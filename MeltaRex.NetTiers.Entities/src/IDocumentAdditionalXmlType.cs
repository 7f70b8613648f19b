namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentAdditionalXmlType in the DataSource.
	/// </summary>
	public partial interface IDocumentAdditionalXmlType
	{
		#region Properties
	
		/// <summary>
		/// 16-bit type id that the XML rows refer to by TypeId.
		/// </summary>
		short TypeId
		{
			get;
			set;
		}	
		
		string Name
		{
			get;
			set;
		}	
					
		#endregion Properties
		
		Object Clone();
		
		#region Source Navigation Properties		
			
		/// <summary>
		/// Rows whose TypeId equals this type's TypeId.
		/// </summary>
		TList<DocumentAdditionalXml> DocumentAdditionalXmlCollection
		{
			get;
			set;
		}

		#endregion Source Navigation Properties
		
	} // End Interface
} // End namespace
