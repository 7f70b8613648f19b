#region using directives




using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is intended to help you manage the data in the underlying table.
	/// To add source code to this file, simply define a new class that inherits from
	/// the <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValueProviderBaseCore">DocumentPropertyValueLinkGroupXdocumentPropertyValueProviderBaseCore</see> class.
	///</summary>
	///<remarks>
	/// This class provides you with the following behaviors:
	///
	///- Add, Get, Update and Delete data from the datasource.	///- Entity properties that contain the physical datasource name of the data column.
	///- Events that fire when data changes.
	///
	///
	/// Setup:
	/// 
	///To wire-up the NetTiers components to start serving your entity classes from here you have to inherit your Provider class from
	///<see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider"/> and override the My property to return your derived provider:
	/// 
	///[C#]
	///<code>
	///public sealed class MyDocumentPropertyValueLinkGroupXdocumentPropertyValueProvider : DocumentPropertyValueLinkGroupXdocumentPropertyValueProviderBase
	///{
	///	// Singleton instance
	///	private static readonly MyDocumentPropertyValueLinkGroupXdocumentPropertyValueProvider _instance = new MyDocumentPropertyValueLinkGroupXdocumentPropertyValueProvider();
	///
	///	public static new MyDocumentPropertyValueLinkGroupXdocumentPropertyValueProvider Instance
	///	{
	///		get { return _instance; }
	///	}
	///}
	///</code>
	///
	///Then you must instruct the framework to use your provider by adding the following configuration
	///to the providers element of your DataAccess element in the web.config file.
	///Make sure both the name attribute and the type attribute are fully qualified so
	///that your provider can be loaded via reflection.
	///
	///[XML]
	///<code>
	/// &lt;add
    /// name="MyDocumentPropertyValueLinkGroupXdocumentPropertyValueProvider"
    /// type="MyDataLayer.MyDocumentPropertyValueLinkGroupXdocumentPropertyValueProvider, MyDataLayer"/&gt;
	///</code>
	///
	/// <br/>
	/// Finally, you need to add the following attribute to your entity class to inform
	/// NetTiers to use your provider instead of the default provider.
	///[C#]
	///<code>
	///public partial class DocumentPropertyValueLinkGroupXdocumentPropertyValue {}
	///</code>
	///[VB.NET]
	///<code>
	///Partial Public Class DocumentPropertyValueLinkGroupXdocumentPropertyValue
	///End Class
	///</code>
	///The attribute can also be included in the NetTiersServiceSection configuration by adding 
	/// the fully qualified name of the class:
	///[XML]
	///<code>
	/// &lt;add name="DocumentPropertyValueLinkGroupXdocumentPropertyValue" provider="MyDataLayer.MyDocumentPropertyValueLinkGroupXdocumentPropertyValueProvider"/&gt;
	///</code>
	/// <br/>
	/// This CodeSmith template generates an attribute for each entity class that is generated
	/// that inherits from the provider base class that the template is based on.
	/// For instance, if the template is based on EntityProviderBase, the Entity class that is 
	/// generated will have the EntityProviderBaseAttribute at the top of the class.  The key here
	/// is that you can use any provider for any entity, whether or not the code base it was generated
	/// from is EntityProviderBase based, StoredProcedureProviderBase based, or another base by changing the attribute.
	/// If you were to provide a custom provider base class (say, MyProviderBase) which inherited from 
	/// EntityProviderBase and provided enhanced behaviors such as additional events that fire,
	/// then you could force an entity to have or not have this behavior by simply changing the attribute
	/// on the top of the entity that should use the new provider or not use the new provider regardless of the 
	/// template base that is used to generate the code.  As an example, change "DocumentPropertyValueLinkGroupXdocumentPropertyValueProviderBaseAttribute"
	/// to "MyProviderBaseAttribute".  Assuming you had intended to do this, there's nothing more to do.  You'll have
	/// the new desired behavior when you inherit from the base provider.
	/// 
	/// <br/><br/>
	/// The override property can be done at deeper level, such as to specifically change the
	/// behavior fo the Delete methods or the SelectAll method for a single table, as opposed
	/// to all tables in a hierarchy or in the entire datalayer.  An example is better:
	///[C#]
	///<code>
	///public partial Category
	///{
	///    private readonly MyCategoryProviderBase _myCategoryProvider = new MyCategoryProviderBase();
	///    public override CategoryProviderBase CategoryProvider
	///    {
	///        get { return _myCategoryProvider; }
	///    }
	///}
	///</code>
	///
	///Finally, a good way to apply property overrides at a deep level without needing to
	///use code is to create virtual functions that override your resolution strategy around
	///the GetterSetterStatements or SetterGetterStatements collections: for instance, to change
	///the behavior of a field "foo" that was not read only to call the net admin app instead of
	///changing it directly, one could override the Foo_Set() method to call into an additional
	///function that overrode the actual change of value (which is now in Foo_SetCore by default), for instance
	///by calling through VersioningService into NetAdmin, with a user that had the NetAdmin security privileges,
	///instead.  Specifically, instead of changing the value of "foo" via this code:
	/// 
	///[C#]
	///<code>
	///public string Foo
	///{
	///    get
	///    {
	///        return this.foo;
	///    }
	///    set
	///    {
	///        this.foo = value;
	///    }
	///}
	///</code>
	/// Allow the entity to create these statements:
	///[C#]
	///<code>
	///public string Foo
	///{
	///    get
	///    {
	///        return this.foo;
	///    }
	///    set
	///    {
	///        this.Foo_Set(value);
	///    }
	///}
    /// 
	/// protected virtual void Foo_Set(string value)
	/// {
	///     this.Foo_SetCore(value);
	/// }
	/// 
	/// protected virtual void Foo_SetCore(string value)
	/// {
	///     this.foo = value;
	/// }
	///</code>
	/// 
	/// This way, you can simply override Foo_SetCore in your derived entity class to change which
	/// mechanism is used whenever Foo is changed, regardless of which source code calls it.
	///</remarks>
	/// <seealso cref="MeltaRex.NetTiers.Data.DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider"/>
	/// <seealso cref="MeltaRex.NetTiers.Data.Bases.DocumentPropertyValueLinkGroupXdocumentPropertyValueProviderBaseCore"/>
	/// <seealso cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueLinkGroupXdocumentPropertyValue"/>
	/// <seealso cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueLinkGroupXdocumentPropertyValueKey"/>
	public abstract class DocumentPropertyValueLinkGroupXdocumentPropertyValueProviderBase : DocumentPropertyValueLinkGroupXdocumentPropertyValueProviderBaseCore
	{
		#region Constructors

		/// <summary>
		///  The DocumentPropertyValueLinkGroupXdocumentPropertyValueProviderBase instance.
		/// </summary>
		protected DocumentPropertyValueLinkGroupXdocumentPropertyValueProviderBase()
		{
		}
		#endregion Constructors
	} // End Class
} // end namespace
