/*
 * Wraps a data-interface security rule record and exposes its fields as properties that read and
 * write straight through to it, so the wrapper holds no values of its own. The public constructor
 * gets a new record from the factory and sets defaults. The internal constructor wraps an existing
 * record. The two validity properties apply identical checks to the current values.
 */
using MeltaRex.DataInterface.Objects;
using MeltaRex.DataInterface;

using MeltaRex.Domain.User;
using ZendaRex.Helper.DateAndTime;
using MeltaRex.Domain.InvalidValue;

namespace MeltaRex.Domain.SecurityRule
{
	/// <summary>
	/// This class is used to set the security permissions for users and roles on objects. 
	/// This will be for restricting viewing and changing of documents,folders, and work queue
	/// </summary>
	public class SecurityRule
	{
		#region Fields
			
		/// <summary>
		/// Backing record for every property below. Replacing it through X_Security_Rule changes
		/// what all of them report.
		/// </summary>
		private IDASecurityRule _Security_Rule;
			
		#endregion
			
		#region Constructors
			
		public SecurityRule(BLFactory factory)
		{
			_Security_Rule = factory.Create_Instance_IDA_Security_Rule ();
			// Starts with the invalid-value marker, so a new rule fails IsValid_Read and
			// IsValid_Insert until a priority is assigned.
			Priority_Order = InvalidValueConsts.InvalidValueInt32;
			Has_Access = false;
		}
		
		internal SecurityRule(IDASecurityRule securityRule)
		{
			// No defaults are set here; the wrapped record keeps its current values.
			_Security_Rule = securityRule;
		}
			
		#endregion

		#region Properties

		internal IDASecurityRule X_Security_Rule
		{
			get { return _Security_Rule; }
			set { _Security_Rule = value; }
		}

		public string Entity_Type 
		{
			get	{ return _Security_Rule.Entity_Type;}
			set	{ _Security_Rule.Entity_Type = value;  }
		}

		public string Access_Level 
		{
			get{ return _Security_Rule.Access_Level;}
			set{ _Security_Rule.Access_Level = value;  }
		}

		public int Priority_Order 
		{
			get	{ return _Security_Rule.Priority_Order; }
			set	{ _Security_Rule.Priority_Order = value;  }
		}

		public string Object_Type 
		{
			get { return _Security_Rule.Object_Type; }
			set	{ _Security_Rule.Object_Type = value;  }
		}
		

		public bool Has_Access
		{
			get	{ return _Security_Rule.Has_Access; }
			set { _Security_Rule.Has_Access = value; }
		}


		public bool Active 
		{
			get { return _Security_Rule.Active; }
			set	{ _Security_Rule.Active = value;  }
		}

		public long Bit_Access_Mask
		{
			get	{ return _Security_Rule.Bit_Access_Mask; }
			set { _Security_Rule.Bit_Access_Mask = value; }
		}

		#endregion

		#region Other Properties

		/// <summary>
		/// Returns true if valid to read
		/// </summary>
		public bool IsValid_Read
		{
			get
			{
				// A rule is valid only if its priority passes the shared ID check and none of the
				// entity, access level or object type strings is empty. Has_Access, Active and the
				// bit mask are not checked.
				if (InvalidValueConsts.IsValid_ID_Int32(Priority_Order) == false)
				return false;
				else if (Entity_Type == string.Empty)
					return false;
				else if (Access_Level == string.Empty)
					return false;
				else if (Object_Type == string.Empty)
					return false;
				else
					return true;
			}
		}

		/// <summary>
		/// Returns true if valid to insert
		/// </summary>
		public bool IsValid_Insert
		{
			get
			{
				if (InvalidValueConsts.IsValid_ID_Int32(Priority_Order) == false)
					return false;
				else if (Entity_Type == string.Empty)
					return false;
				else if (Access_Level == string.Empty)
					return false;
				else if (Object_Type == string.Empty)
					return false;
				else
					return true;
			}
		}
		#endregion

	}

}
