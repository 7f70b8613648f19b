using System;
using System.Data.Common;

namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>A provider's command, raised before and after it runs.</summary>
	public class CommandEventArgs : EventArgs
	{
		public CommandEventArgs(DbCommand command, string methodName)
			: this(command, methodName, null)
		{
		}

		/// <param name="value">The entity or the list that the command reads or writes.</param>
		public CommandEventArgs(DbCommand command, string methodName, object value)
		{
			Command = command;
			MethodName = methodName;
			Value = value;
		}

		public DbCommand Command { get; private set; }

		/// <summary>The provider method that runs the command, e.g. "Insert".</summary>
		public string MethodName { get; private set; }

		public object Value { get; private set; }
	}
}
