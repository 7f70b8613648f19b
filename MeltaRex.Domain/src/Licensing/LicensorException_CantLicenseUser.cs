/*
 * Parameterless exception type that carries no message, inner exception or extra data.
 */
using System;

namespace MeltaRex.Domain.Licensing
{
	public class LicensorException_CantLicenseUser : Exception
	{
		public LicensorException_CantLicenseUser() { }
	}
}
