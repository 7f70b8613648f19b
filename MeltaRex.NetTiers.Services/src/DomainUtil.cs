#region Using Directives
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// Exception policies and validation messages of the service layer.
	/// </summary>
	[CLSCompliant(true)]
	public static class DomainUtil
	{
		/// <summary>
		/// Each exception policy by name, with whether it has the caller rethrow.
		/// </summary>
		private static readonly Dictionary<string, bool> rethrowByPolicy = new Dictionary<string, bool>
		{
			{ "ServiceLayerExceptionPolicy", true }
		};

		/// <summary>
		/// Traces the exception under the named policy and returns whether the caller must rethrow it.
		/// </summary>
		/// <exception cref="ArgumentException">No policy has that name.</exception>
		public static bool HandleException(Exception exception, string policyName)
		{
			bool rethrow;
			if (policyName == null || !rethrowByPolicy.TryGetValue(policyName, out rethrow))
				throw new ArgumentException("Unknown exception policy: " + policyName, "policyName");
			Trace.TraceError("{0}: {1}", policyName, exception);
			return rethrow;
		}

		/// <summary>
		/// Returns the validation errors of the invalid entities of the list, one line each.
		/// </summary>
		public static string GetErrorsFromList<T>(TList<T> list) where T : IEntity, new()
		{
			StringBuilder errors = new StringBuilder();
			foreach (T entity in list)
			{
				if (!entity.IsValid)
					errors.AppendLine(entity.Error);
			}
			return errors.ToString();
		}
	}
}
