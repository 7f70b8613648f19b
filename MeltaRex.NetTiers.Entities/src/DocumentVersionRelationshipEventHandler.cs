namespace MeltaRex.NetTiers.Entities
{
	///<summary>
	/// Signature for the DocumentVersionRelationship entity event handlers
	///</summary>
	public delegate void DocumentVersionRelationshipEventHandler(object sender, DocumentVersionRelationshipEventArgs e);
}
