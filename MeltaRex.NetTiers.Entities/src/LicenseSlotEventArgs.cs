#region Using Directives

using System;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region Event Args class
	/// <summary>
	/// Provides data for column changing events.
	/// </summary>
	public class LicenseSlotEventArgs : System.EventArgs
	{
		#region Private members

			/// <summary>
			/// The column the event is raised for.
			/// </summary>
			private LicenseSlotColumn column;
		
		    /// <summary>
		    /// Old value in ColumnChanging and new value in ColumnChanged; null when the
		    /// one-argument overload is used.
		    /// </summary>
		    private object value;
		
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="LicenseSlotEventArgs"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
	    public LicenseSlotEventArgs(LicenseSlotColumn column)
	    {
	        // Value stays null with this overload.
	        this.column = column;	        
	    }
	    
	     /// <summary>
	     /// Initializes a new instance of the <see cref="LicenseSlotEventArgs"/> class.
	     /// </summary>
	     /// <param name="column">The column.</param>
	     /// <param name="value">The value.</param>
	    public LicenseSlotEventArgs(LicenseSlotColumn column, object value)
	    {
	        this.column = column;
	        this.value = value;
	    }
	    
		#endregion //Constructors
		
		#region Properties
		
	 /// <summary>
	    /// Gets the column.
	    /// </summary>
	    /// <value>The column.</value>
	    public LicenseSlotColumn Column
	    {
	        get {return column;}
	    }
	
	    /// <summary>
	    /// Gets the value.
	    /// </summary>
	    /// <value>The value.</value>
	    public object Value
	    {
	        get {return value;}
	    }
	    
	    #endregion
    }
    #endregion Event Args class
}
