/*
 * Writes manifest.xml into the given folder. It passes the agency, series, consignment, transfer
 * number and folder to ManifestGenerator.main as flag and value pairs, together with the output
 * file path.
 */
using System;
using com.sun.org.apache.xerces.@internal.jaxp;
using static MeltaRex.Domain.Managers.Vers.VersManifestGenerator;

namespace MeltaRex.Domain.Managers.Vers
{
    /// <summary>
    ///     Generates the manifest for a VEO transfer.
    ///     Requires the package com.sun.org.apache.xerces.internal.jaxp
    /// </summary>
    internal class VeoManifest
    {
        public void MakeMainifest(string folderOutPath, string agencyId, string seriesId, string consignmentId,
            string transferNumber)
        {
            try
            {
                var f2 = new SAXParserFactoryImpl();
                string[] args = {"-va", agencyId, "-vprs", seriesId, "-p", consignmentId, "-tr", transferNumber, "-d", folderOutPath};
                // A backslash is always inserted, so a folder path that already ends in one gives
                // a doubled separator.
                string outFile = folderOutPath + @"\manifest.xml";
                ManifestGenerator.main(args, outFile);
            }
            catch (Exception ex)
            {
                // The exception is rethrown unchanged with its stack trace.
                throw;
            }
        }
    }
}
