#region Using Directives

using System;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;
using System.Web;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Text;
using EntityBase = MeltaRex.NetTiers.Entities.EntityBase;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data.Bases;


#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// 	The Service class not marked with the MarshalByRefObjectAttribute.
	///		Note: WCF SOAP Service methods must specify the OperationContractAttribute.
	///		Note: WCF REST Service methods must specify the WebInvokeAttribute or WebGetAttribute.
	///		Note: ASP.NET Web Service methods must specify the WebMethodAttribute.
	/// </summary>
	[CLSCompliant(true)]
	
	public class DocumentPropertyValueService : DocumentPropertyValueServiceBase
	{
        public DocumentPropertyValueService(): base()
        {
        }

        /// <summary>
        /// Example valuea 1000,1001,1002,1003,Pg_1000,Pg_1001....
        /// </summary>
        public int GetHighestValueOfPropertiesByTypeId(short typeId, string prefixToRemove, out string errorMessage, int defaultValue)
        {
            errorMessage = string.Empty;

            // Doubling single quotes keeps the prefix inside its SQL string literals. A null
            // prefix acts as empty, so every value of the type matches and nothing is stripped.
            string safePrefix = (prefixToRemove ?? string.Empty).Replace("'", "''");

            StringBuilder q = new StringBuilder();
            q.AppendLine("SELECT TOP 1 replace(property_value_display_name, '" + safePrefix + "','')");
            q.AppendLine("FROM [Document].[Document_Property_Value]");
            q.AppendLine("WHERE Property_Type_ID = " + typeId);
            // Only values starting with the prefix are considered. Note that replace() strips
            // every occurrence of the prefix, not only the leading one.
            q.AppendLine("AND [Property_Value_Display_Name] LIKE '"+ safePrefix+ "%'");
            // TRY_CONVERT sorts the remainders as numbers, not text, so 1001 ranks above 999. A
            // remainder that is not a whole number becomes NULL instead of failing the query.
            q.AppendLine("ORDER by (TRY_CONVERT(int, (replace(property_value_display_name, '"+ safePrefix+"','')))) DESC");

            string query = q.ToString();
            object queryResult = DataRepository.Provider.ExecuteScalar(CommandType.Text, query);
            // No matching row gives null, which maps to the caller's default.
            if (queryResult == null)
            {
                return defaultValue;
            }

            // For example, "Pg_1001" with prefix "Pg_" comes back as "1001" and returns 1001.
            int highestValue;
            if (!int.TryParse(queryResult.ToString(), out highestValue))
            {
                errorMessage = "The highest property value is not a whole number.";
                return defaultValue;
            }
            return highestValue;
        }
    }
}
