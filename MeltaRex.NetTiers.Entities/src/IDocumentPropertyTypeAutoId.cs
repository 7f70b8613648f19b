/*
 * Declares automatic id settings for a property type: the next number, the increment, a prefix and
 * postfix, and an e-form-only flag.
 */
namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentPropertyTypeAutoId in the DataSource.
	/// </summary>
	public partial interface IDocumentPropertyTypeAutoId
	{
		#region Properties
	
		short PropTypeId
		{
			get;
			set;
		}	
		
		short OriginalPropTypeId
		{
			get;
			set;
		}	
		
		/// <summary>
		/// NextAutoId and IncrementAmount are int, so neither can go beyond 2,147,483,647.
		/// </summary>
		int NextAutoId
		{
			get;
			set;
		}	
		
		int IncrementAmount
		{
			get;
			set;
		}	
		
		string Prefix
		{
			get;
			set;
		}	
		
		string Postfix
		{
			get;
			set;
		}	
		
		bool IsEformOnly
		{
			get;
			set;
		}	
					
		#endregion Properties

		Object Clone();
	} // End Interface
} // End namespace
