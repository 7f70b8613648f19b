namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Signature for the DocumentPropertyValueGrade entity event handlers
	///</summary>
	public delegate void DocumentPropertyValueGradeEventHandler(object sender, DocumentPropertyValueGradeEventArgs e);
}
