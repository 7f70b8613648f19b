using System;
using System.Collections;
using MeltaRex.NetTiers.Entities;

#region MeltaRex.NetTiers.ApplicationCoreLatest - UserLogTablesEntities NameSpace

namespace MeltaRex.NetTiers.Entities
{
	#region UserLogObjectTypeEnumXoperationTypeEnumKey

	/// <summary>
	///  UserLogObjectTypeEnumXoperationTypeEnumKey Class ID
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class UserLogObjectTypeEnumXoperationTypeEnumKey : EntityKeyBase
	{
		#region Variable Declarations
		/// <summary>
		/// Back reference set by the entity's EntityId, so key edits write through to the entity.
		/// </summary>
		private UserLogObjectTypeEnumXoperationTypeEnumBase _entity;
		private byte _objectTypeEnumId;		
		private byte _operationTypeEnumId;		
		#endregion Variable Declarations

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <c>UserLogObjectTypeEnumXoperationTypeEnumKey</c> class.
		/// </summary>		
		public UserLogObjectTypeEnumXoperationTypeEnumKey()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <c>UserLogObjectTypeEnumXoperationTypeEnumKey</c> class.
		/// </summary>		
		public UserLogObjectTypeEnumXoperationTypeEnumKey(UserLogObjectTypeEnumXoperationTypeEnumBase entity)
		{
			// Set before the ids so that assigning them also writes into the entity; the values
			// are the ones it already holds.
			Entity = entity;

			if (entity != null)
			{
				this.ObjectTypeEnumId = entity.ObjectTypeEnumId;
				this.OperationTypeEnumId = entity.OperationTypeEnumId;
			}
		}
		/// <summary>
		/// Initializes a new instance of the <c>UserLogObjectTypeEnumXoperationTypeEnumKey</c> class.
		/// </summary>				
		public UserLogObjectTypeEnumXoperationTypeEnumKey(
			byte _objectTypeEnumId, 
			byte _operationTypeEnumId)
		{
			this.ObjectTypeEnumId = _objectTypeEnumId;
			this.OperationTypeEnumId = _operationTypeEnumId;
		}

		#endregion Constructors
		
		#region Public Properties
		
		/// <summary>
		/// Gets or sets the UserLogObjectTypeEnumXoperationTypeEnumBase instance
		/// </summary>
		public UserLogObjectTypeEnumXoperationTypeEnumBase Entity
		{
			get{ return _entity; }
			set{ _entity = value; }		
		}

		/// <summary>
		/// 
		/// </summary>
		public byte ObjectTypeEnumId
		{
			get { return _objectTypeEnumId; }
			set
			{
				// Writing to the entity calls back into this key through EntityId, but the
				// entity's equality check ends that loop.
				if( Entity != null)
					Entity.ObjectTypeEnumId = value;
				_objectTypeEnumId = value;
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		public byte OperationTypeEnumId
		{
			get { return _operationTypeEnumId; }
			set
			{
				if( Entity != null)
					Entity.OperationTypeEnumId = value;
				_operationTypeEnumId = value;
			}
		}
		#endregion Properties

		#region Methods
		/// <summary>
		/// Method called to initialize the key from a hashtable
		/// </summary>
		/// <param name="values">A <see cref="IDictionary"/> object that contains key/value pairs.</param>
		public override void Load(IDictionary values)
		{
		    if( values != null )
			{
				// A missing or null entry becomes 0 instead of an error; a value that does not
				// convert to a byte throws from ChangeType.
				this.ObjectTypeEnumId = values["ObjectTypeEnumId"] != null ? (byte) EntityUtil.ChangeType(values["ObjectTypeEnumId"], typeof(byte)) : (byte)0;
				this.OperationTypeEnumId = values["OperationTypeEnumId"] != null ? (byte) EntityUtil.ChangeType(values["OperationTypeEnumId"], typeof(byte)) : (byte)0;
			}
		}

		/// <summary>
		/// Method called to get key represented as a composite hashtable.
		/// </summary>
		/// <returns>A <see cref="IDictionary"/> object that contains key/value pairs.</returns>
		public override IDictionary ToDictionary()
		{		
			Hashtable _htKeys = new Hashtable();
			// The key names match the entity's column names, so this dictionary can be given to
			// Load.
			_htKeys.Add("ObjectTypeEnumId", this.ObjectTypeEnumId);
			_htKeys.Add("OperationTypeEnumId", this.OperationTypeEnumId);
			return _htKeys;
		}

		/// <summary>
		/// Override ToString for StronglyTypedID.
		/// </summary>
		public override string ToString()
		{
			return string.Format("ObjectTypeEnumId: {0}{2}OperationTypeEnumId: {1}{2}", this.ObjectTypeEnumId, this.OperationTypeEnumId, System.Environment.NewLine);
		}
		#endregion Methods
	}
	#endregion UserLogObjectTypeEnumXoperationTypeEnumKey
}
#endregion
