/*
 * Shared names and seed values for the Selvirel purchase-order fixtures. The constants give the
 * display names of the main document properties, the workflow properties and the supplier
 * sub-properties. The lists hold the allowed Status values and two sample supplier names.
 */
using MeltaRex.Domain.PropValues.Entities;
using System.Collections.Generic;
using System;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Tests.Standard;

namespace MeltaRex.Desktop.Ui.Tests.Fixtures.Custom.Selvirel
{
    public class SelvirelPoConsts
    {
        public const string PROPTYPE_1_NAME = "Supplier Name"; //Supplier Name
        public const string PROPTYPE_2_NAME = "Document Type";
        public const string PROPTYPE_3_NAME = "Invoice Number";
        public const string PROPTYPE_4_NAME = "PO Number";
        public const string PROPTYPE_5_NAME = "PO Amount";
        public const string PROPTYPE_6_NAME = "Date";
        public const string PROPTYPE_7_NAME = "Subtotal";
        public const string PROPTYPE_8_NAME = "GST";
        public const string PROPTYPE_9_NAME = "Invoice Total";
        public const string PROPTYPE_10_NAME = "Batch No";
        public const string PROPTYPE_11_NAME = "Paid On";

        /// <summary>
        /// Names of the properties the Selvirel workflow reads or sets, kept apart from the
        /// document index names above.
        /// </summary>
        public const string PROPTYPE_WORKFLOW_1_NAME = "Status";
        public const string PROPTYPE_WORKFLOW_2_NAME = "Approved By";
        public const string PROPTYPE_WORKFLOW_3_NAME = "Raised By";
        /// <summary>
        /// Detail fields that belong to a supplier rather than to the document itself.
        /// </summary>
        public const string PROPTYPE_SUBPROPERTY_1_NAME = "Address1";
        public const string PROPTYPE_SUBPROPERTY_2_NAME = "Address2";
        public const string PROPTYPE_SUBPROPERTY_3_NAME = "Post Code";
        public const string PROPTYPE_SUBPROPERTY_4_NAME = "Suburb";
        public const string PROPTYPE_SUBPROPERTY_5_NAME = "Supplier Email";


        /// <summary>
        /// Static, mutable lists shared by every test that uses them. Adding to or removing from
        /// one changes it for all later tests in the same run. Status has five values and the
        /// supplier list has two.
        /// </summary>
        public static List<string> STATUS_PROP_VALUES = new List<string>() { "Entered", "Need More Information", "On Hold", "Paid", "Pending Approval" };
        public static List<string> SUPPLIER_TEST_PROP_VALUES = new List<string>() { "Bunnings", "Place Makers" };
    }
}
