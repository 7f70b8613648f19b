using System;

namespace MeltaRex.NetTiers.Entities
{
	#region TrackingPolicy
	/// <summary>
	/// Defines the tracking policy for EntityBase objects.
	/// The policy here controls the default value for "track entity changes" for each newly created entity.
	///
	/// Default value: TrackingUnchanged
	/// </summary>
	[Flags]
	public enum TrackingPolicy
	{
		/// <summary>
		/// New entity objects will not track any changes (performance optimizations).
		/// Setting TrackingChanges property on individual objects (e.g. onLoaded) will override this behavior.
		/// Setting this as default behavior speeds up loading and serialization because tracking code is not used.
		/// </summary>
		TrackingUnchanged = 1,

		/// <summary>
		/// New entity objects will track changes by default.
		/// Setting TrackingChanges = false property on individual objects will override this behavior.	/// Setting this as default behavior may have performance penalties during loading and serialization (entity will track more changes on loading and serialization than when TrackingUnchanged is used). 
		/// </summary>
		TrackingChanged = 2
	}
	#endregion
}
