using System;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Services
{
    /// <summary>
    ///		Provides Service Layer functionality for the <see cref="DocumentGroupTreeEntity"/> type.
    /// </summary>
	[System.CLSCompliant(true)]
	public class DocumentGroupTreeService : DocumentGroupTreeServiceBase
    {
        /// <summary>
        /// 	Initializes a new instance of the <see cref="DocumentGroupTreeService"/> class.
        /// </summary>
        public DocumentGroupTreeService()
        {
        }
    }
}
