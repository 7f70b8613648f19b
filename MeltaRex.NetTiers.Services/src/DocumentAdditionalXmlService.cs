/*
 * Exposes its base class unchanged as a public, CLS-compliant type with a parameterless
 * constructor.
 */
using System;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;

namespace MeltaRex.NetTiers.Services
{
    [CLSCompliant(true)]
    public class DocumentAdditionalXmlService : DocumentAdditionalXmlServiceBase
    {
        public DocumentAdditionalXmlService()
        {}
    }
}
