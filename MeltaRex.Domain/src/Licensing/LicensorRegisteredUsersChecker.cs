/*
 * Fetches the licensed user ids and the registered user count from the session's licensor once,
 * when the object is constructed, and answers membership and count queries from those cached
 * values.
 */
using System.Collections.Generic;
using MeltaRex.Domain.Context;
using MeltaRex.Licensing.KeyGenerator.Domain;

namespace MeltaRex.Domain.Licensing
{
	public class LicensorRegisteredUsersChecker
	{
		SessionBase _sessionBase;
		List<int> _licenses;
		/// <summary>
		/// Stays 0 when the licensor returns no registration.
		/// </summary>
		int _registeredUsersCount;

		public LicensorRegisteredUsersChecker(SessionBase session)
		{
			_sessionBase = session;

			RefreshLicenses();
		}

		private void RefreshLicenses()
		{
			_licenses = _sessionBase.DomainGateway.Licensor.GetLicensedUserIds();

			//ObtainRegisteredUsersCount
			PelsaRio_Registration? registration = _sessionBase.DomainGateway.Licensor.GetLicenseKeyRego();
			if (registration != null)
			{
				_registeredUsersCount = registration.Value.Number_Users_ExceptBuiltIn;
			}
				
		}

		public bool IsUserIdRegistered(int userId)
		{
			return _licenses.Exists(val => val == userId);
		}

		public int GetNumberOfUsersRegistered()
		{
			return _registeredUsersCount;
		}

		public string GetNumberOfLicenesUsedAsString()
		{
			// With 3 licensed user ids and 5 registered users, this returns "3 of 5".
			return _licenses.Count + " of " + _registeredUsersCount;
		}
	}
}
