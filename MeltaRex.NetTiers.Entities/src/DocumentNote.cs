using System;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Encapsulates the 'Document_Note' table
	/// Primary Key: NoteId
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class DocumentNote : DocumentNoteBase
	{	
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentNote"/> class.
		/// </summary>
		public DocumentNote()
			: base()
		{
		}
	}
}
