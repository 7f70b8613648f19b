/*
 * Exceptions for external data lookups: NoDataExc signals that a query or endpoint returned
 * nothing, optionally carrying the search conditions, and MissingParamsExc signals a blank
 * command, connection string or URL.
 */
using System;
using System.Collections.Generic;
using MeltaRex.Domain.FormView;
using MeltaRex.Domain.PropValues.Entities;

namespace MeltaRex.Domain.Managers.DataSource.Exceptions
{
	public class NoDataExc : InfoExc
	{
		public NoDataExc()
			: base("GetExternalData: No data matches search criteria")
		{
		}

		public NoDataExc(string message, List<PropValueAndType> propValues) : base(message, propValues)
		{
		}
	}

	public class MissingParamsExc : Exception
	{
		public MissingParamsExc()
			: base("GetExternalData: Missing sqlCommandText or connString")
		{
		}
	}
}
