/*
 * Defines the public UserLog service as a subclass of UserLogServiceBase that adds only a
 * parameterless constructor, so all behaviour comes from the base class.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Services;
 

namespace MeltaRex.NetTiers.Services
{
	#region Service Layer

	/// <summary>
	/// The UserLog service class.
	/// </summary>
	[CLSCompliant(true)]
	public class UserLogService : UserLogServiceBase
	{ 
		/// <summary>
		/// The body is empty, so constructing one just runs the base class's parameterless
		/// constructor.
		/// </summary>
		public UserLogService()
        {
        }
    }
    
    #endregion Service Class
}
