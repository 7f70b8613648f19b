using System;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
using EntLib = Microsoft.Practices.EnterpriseLibrary;

namespace MeltaRex.NetTiers.Services
{
	///<summary>
	/// This class is the concrete implementation of the service for the DocumentPropertyValueGrade entity.
	///</summary>
	[CLSCompliant(true)]
	public class DocumentPropertyValueGradeService
		: DocumentPropertyValueGradeServiceBase
	{
		///<summary>
		/// Initializes a new instance of the <see cref="DocumentPropertyValueGradeService"/> class.
		///</summary>
		public DocumentPropertyValueGradeService()
		{
		}
	}//End Class
} // end namespace
