/*
 * Looks up UserInfo records whose display name equals a given value by building a filter with a
 * UserInfoParameterBuilder and handing it to the inherited Find method.
 */
#region

using System;
using System.Data.SqlTypes;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Services
{
    ///<summary>
    /// Represents the DAL service class for <see cref="UserInfo"/> object.
    ///</summary>
    [CLSCompliant(true)]
    public class UserInfoService : MeltaRex.NetTiers.Services.UserInfoServiceBase
    {

        public TList<UserInfo> GetByDisplayName(string displayName)
        {
            UserInfoParameterBuilder parms = new UserInfoParameterBuilder();
            parms.Clear();
            parms.IgnoreCase = true;
            // A null displayName throws a NullReferenceException here, because ToString is called
            // on it before Find runs.
            parms.AppendEquals(UserInfoColumn.DisplayName, displayName.ToString());
            return this.Find(parms);
        }

	}
} // end namespace
