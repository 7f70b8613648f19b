using System;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{
	///	<summary>
	///	This class is for any Complex Query Provider.
	///	</summary>
	public abstract class NetTiersProvider : NetTiersProviderBase
	{
		#region Query Properties
		/// <summary>
		/// Gets the current instance of <see cref="WorkflowActionTypeEnumProviderBase"/>.
		/// </summary>
		public virtual WorkflowActionTypeEnumProviderBase WorkflowActionTypeEnumProvider
		{
			// The base getter always throws NotImplementedException, so a concrete provider must
			// override every property its callers use. Leaving an override out still compiles, and
			// the failure only appears when the property is first read.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="SystemInformationProviderBase"/>.
		/// </summary>
		public virtual SystemInformationProviderBase SystemInformationProvider
		{
			// This throws until a derived provider overrides it. Code that holds only a
			// NetTiersProvider reference cannot check beforehand whether the override exists.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="DocumentPropertyTypeRelationshipGroupProviderBase"/>.
		/// </summary>
		public virtual DocumentPropertyTypeRelationshipGroupProviderBase DocumentPropertyTypeRelationshipGroupProvider
		{
			// This throws unless overridden. The exception is raised on each read, not when the
			// configuration is loaded.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="BulkEmailTemplateProviderBase"/>.
		/// </summary>
		public virtual BulkEmailTemplateProviderBase BulkEmailTemplateProvider
		{
			// This throws here. Only a subclass override can supply the instance.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="WorkflowProviderBase"/>.
		/// </summary>
		public virtual WorkflowProviderBase WorkflowProvider
		{
			// A derived provider must override this, or every read throws NotImplementedException.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="DbVersionProviderBase"/>.
		/// </summary>
		public virtual DbVersionProviderBase DbVersionProvider
		{
			// This throws unless a subclass supplies the instance.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="DocumentPropertyTypeCategoryProviderBase"/>.
		/// </summary>
		public virtual DocumentPropertyTypeCategoryProviderBase DocumentPropertyTypeCategoryProvider
		{
			// This throws in the base, so an override is required before callers use it.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="CacheUpdateTypeEnumProviderBase"/>.
		/// </summary>
		public virtual CacheUpdateTypeEnumProviderBase CacheUpdateTypeEnumProvider
		{
			// This throws until overridden. Nothing in this class returns null as a fallback.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="DocumentGroupTreeProviderBase"/>.
		/// </summary>
		public virtual DocumentGroupTreeProviderBase DocumentGroupTreeProvider
		{
			// This throws here. A subclass must return the instance.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="DocumentAdditionalXmlTypeProviderBase"/>.
		/// </summary>
		public virtual DocumentAdditionalXmlTypeProviderBase DocumentAdditionalXmlTypeProvider
		{
			// A derived provider overrides this, and otherwise reads throw.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="DocumentPropertyTypeRelationshipProviderBase"/>.
		/// </summary>
		public virtual DocumentPropertyTypeRelationshipProviderBase DocumentPropertyTypeRelationshipProvider
		{
			// This throws in the base. Callers get NotImplementedException when no override
			// exists.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="CacheAuditDocumentPropertyRecordProviderBase"/>.
		/// </summary>
		public virtual CacheAuditDocumentPropertyRecordProviderBase CacheAuditDocumentPropertyRecordProvider
		{
			// This throws unless overridden in the concrete provider.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="DocumentPropertyTypeRelationshipChainProviderBase"/>.
		/// </summary>
		public virtual DocumentPropertyTypeRelationshipChainProviderBase DocumentPropertyTypeRelationshipChainProvider
		{
			// This throws here. The override belongs in the derived provider.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="CacheAuditDocumentPropertyValueProviderBase"/>.
		/// </summary>
		public virtual CacheAuditDocumentPropertyValueProviderBase CacheAuditDocumentPropertyValueProvider
		{
			// This throws until a subclass supplies it.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="DocumentPropertyValueProviderBase"/>.
		/// </summary>
		public virtual DocumentPropertyValueProviderBase DocumentPropertyValueProvider
		{
			// This throws in the base and needs an override before use.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="CacheUpdateProviderBase"/>.
		/// </summary>
		public virtual CacheUpdateProviderBase CacheUpdateProvider
		{
			// This throws unless overridden.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="DocumentVersionRelationshipProviderBase"/>.
		/// </summary>
		public virtual DocumentVersionRelationshipProviderBase DocumentVersionRelationshipProvider
		{
			// This throws here. The concrete provider must override it.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="WorkflowActionEnumProviderBase"/>.
		/// </summary>
		public virtual WorkflowActionEnumProviderBase WorkflowActionEnumProvider
		{
			// A derived provider must override this, or reads throw.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="DocumentLockProviderBase"/>.
		/// </summary>
		public virtual DocumentLockProviderBase DocumentLockProvider
		{
			// This throws unless a subclass returns the instance.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="ExternalDataSourceTypeEnumProviderBase"/>.
		/// </summary>
		public virtual ExternalDataSourceTypeEnumProviderBase ExternalDataSourceTypeEnumProvider
		{
			// This throws in the base.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="WorkflowTriggerEnumProviderBase"/>.
		/// </summary>
		public virtual WorkflowTriggerEnumProviderBase WorkflowTriggerEnumProvider
		{
			// This throws until overridden.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="WorkflowActionProviderBase"/>.
		/// </summary>
		public virtual WorkflowActionProviderBase WorkflowActionProvider
		{
			// This throws here, and an override is required.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="DocumentDataProviderBase"/>.
		/// </summary>
		public virtual DocumentDataProviderBase DocumentDataProvider
		{
			// This throws unless the derived provider overrides it.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="DocumentPropertyTypeProviderBase"/>.
		/// </summary>
		public virtual DocumentPropertyTypeProviderBase DocumentPropertyTypeProvider
		{
			// This throws in the base and needs a subclass override.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="DocumentInfoLegacyRecordProviderBase"/>.
		/// </summary>
		public virtual DocumentInfoLegacyRecordProviderBase DocumentInfoLegacyRecordProvider
		{
			// This throws until overridden.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="DocumentPropertyValueDataTypeProviderBase"/>.
		/// </summary>
		public virtual DocumentPropertyValueDataTypeProviderBase DocumentPropertyValueDataTypeProvider
		{
			// This throws here. The concrete provider supplies the instance.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="DocumentGroupTreeStructureProviderBase"/>.
		/// </summary>
		public virtual DocumentGroupTreeStructureProviderBase DocumentGroupTreeStructureProvider
		{
			// This throws unless overridden.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="DocumentPropertyValueLinkGroupXdocumentPropertyValueProviderBase"/>.
		/// </summary>
		public virtual DocumentPropertyValueLinkGroupXdocumentPropertyValueProviderBase DocumentPropertyValueLinkGroupXdocumentPropertyValueProvider
		{
			// This throws in the base, and an override is required.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="DocumentLogProviderBase"/>.
		/// </summary>
		public virtual DocumentLogProviderBase DocumentLogProvider
		{
			// This throws until a subclass supplies it.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="WorkflowTriggerEnumXtriggerOptionEnumProviderBase"/>.
		/// </summary>
		public virtual WorkflowTriggerEnumXtriggerOptionEnumProviderBase WorkflowTriggerEnumXtriggerOptionEnumProvider
		{
			// This throws here unless overridden.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="DocumentPropertyValueGradeProviderBase"/>.
		/// </summary>
		public virtual DocumentPropertyValueGradeProviderBase DocumentPropertyValueGradeProvider
		{
			// This throws in the base.
			get{ throw new NotImplementedException(); }
		}

		/// <summary>
		/// Gets the current instance of <see cref="DocumentPropertyTypeFormStormFieldProviderBase"/>.
		/// </summary>
		public virtual DocumentPropertyTypeFormStormFieldProviderBase DocumentPropertyTypeFormStormFieldProvider
		{
			// This throws until the derived provider overrides it.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="DocumentPropertyValueXuserInfoProviderBase"/>.
		/// </summary>
		public virtual DocumentPropertyValueXuserInfoProviderBase DocumentPropertyValueXuserInfoProvider
		{
			// This throws unless overridden.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="DocumentGroupNodeProviderBase"/>.
		/// </summary>
		public virtual DocumentGroupNodeProviderBase DocumentGroupNodeProvider
		{
			// This throws here, so a subclass must return the instance.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="DocumentPropertyTypeRelationshipXdocumentPropertyValueProviderBase"/>.
		/// </summary>
		public virtual DocumentPropertyTypeRelationshipXdocumentPropertyValueProviderBase DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider
		{
			// This throws in the base until overridden.
			get{ throw new NotImplementedException(); }
		}

		/// <summary>
		/// Gets the current instance of <see cref="DocumentPreviewProviderBase"/>.
		/// </summary>
		public virtual DocumentPreviewProviderBase DocumentPreviewProvider
		{
			// This throws unless a derived provider supplies it.
			get{ throw new NotImplementedException(); }
		}

		/// <summary>
		/// Gets the current instance of <see cref="DocumentGroupNodeIconProviderBase"/>.
		/// </summary>
		public virtual DocumentGroupNodeIconProviderBase DocumentGroupNodeIconProvider
		{
			// This throws here.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="DocumentGroupNodeUserGroupRecordProviderBase"/>.
		/// </summary>
		public virtual DocumentGroupNodeUserGroupRecordProviderBase DocumentGroupNodeUserGroupRecordProvider
		{
			// This throws until overridden.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="DocumentPropertyTypeDetailRecordProviderBase"/>.
		/// </summary>
		public virtual DocumentPropertyTypeDetailRecordProviderBase DocumentPropertyTypeDetailRecordProvider
		{
			// This throws in the base and needs an override.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="DocumentGroupNodeDocumentRecordProviderBase"/>.
		/// </summary>
		public virtual DocumentGroupNodeDocumentRecordProviderBase DocumentGroupNodeDocumentRecordProvider
		{
			// This throws unless overridden.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="DocumentPropertyValueXuserGroupProviderBase"/>.
		/// </summary>
		public virtual DocumentPropertyValueXuserGroupProviderBase DocumentPropertyValueXuserGroupProvider
		{
			// This throws here. The concrete provider must override it.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="DocumentPropertyTypeAutoIdProviderBase"/>.
		/// </summary>
		public virtual DocumentPropertyTypeAutoIdProviderBase DocumentPropertyTypeAutoIdProvider
		{
			// This throws until a subclass supplies it.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="DocumentPropertyValueIconProviderBase"/>.
		/// </summary>
		public virtual DocumentPropertyValueIconProviderBase DocumentPropertyValueIconProvider
		{
			// This throws in the base.
			get{ throw new NotImplementedException(); }
		}

		/// <summary>
		/// Gets the current instance of <see cref="DocumentNoteProviderBase"/>.
		/// </summary>
		public virtual DocumentNoteProviderBase DocumentNoteProvider
		{
			// This throws unless overridden.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="DocumentPropertyValueToolTipProviderBase"/>.
		/// </summary>
		public virtual DocumentPropertyValueToolTipProviderBase DocumentPropertyValueToolTipProvider
		{
			// This throws here until the derived provider overrides it.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="UserGroupProfileProviderBase"/>.
		/// </summary>
		public virtual UserGroupProfileProviderBase UserGroupProfileProvider
		{
			// This throws in the base.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="DocumentPropertyValueLinkGroupProviderBase"/>.
		/// </summary>
		public virtual DocumentPropertyValueLinkGroupProviderBase DocumentPropertyValueLinkGroupProvider
		{
			// This throws unless overridden.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="SecurityRuleProviderBase"/>.
		/// </summary>
		public virtual SecurityRuleProviderBase SecurityRuleProvider
		{
			// This throws until a subclass supplies it.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="UserInfoProviderBase"/>.
		/// </summary>
		public virtual UserInfoProviderBase UserInfoProvider
		{
			// This throws here and needs an override.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="DocumentInfoProviderBase"/>.
		/// </summary>
		public virtual DocumentInfoProviderBase DocumentInfoProvider
		{
			// This throws in the base unless overridden.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="SecurityAccessEntityTypeProviderBase"/>.
		/// </summary>
		public virtual SecurityAccessEntityTypeProviderBase SecurityAccessEntityTypeProvider
		{
			// This throws until overridden.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="SecurityAccessObjectTypeProviderBase"/>.
		/// </summary>
		public virtual SecurityAccessObjectTypeProviderBase SecurityAccessObjectTypeProvider
		{
			// This throws here.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="UserLogDetailsXmlProviderBase"/>.
		/// </summary>
		public virtual UserLogDetailsXmlProviderBase UserLogDetailsXmlProvider
		{
			// This throws unless a derived provider supplies it.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="HtmlDocumentTemplateProviderBase"/>.
		/// </summary>
		public virtual HtmlDocumentTemplateProviderBase HtmlDocumentTemplateProvider
		{
			// This throws in the base.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="SearchProviderBase"/>.
		/// </summary>
		public virtual SearchProviderBase SearchProvider
		{
			// This throws until overridden.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="UserGroupProviderBase"/>.
		/// </summary>
		public virtual UserGroupProviderBase UserGroupProvider
		{
			// This throws unless overridden.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="UserLogObjectTypeEnumProviderBase"/>.
		/// </summary>
		public virtual UserLogObjectTypeEnumProviderBase UserLogObjectTypeEnumProvider
		{
			// This throws here.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="SequenceProviderBase"/>.
		/// </summary>
		public virtual SequenceProviderBase SequenceProvider
		{
			// This throws in the base until a subclass supplies it.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="BulkEmailProfileProviderBase"/>.
		/// </summary>
		public virtual BulkEmailProfileProviderBase BulkEmailProfileProvider
		{
			// This throws unless overridden.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="DocumentAdditionalXmlProviderBase"/>.
		/// </summary>
		public virtual DocumentAdditionalXmlProviderBase DocumentAdditionalXmlProvider
		{
			// This throws here.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="TextCasingEnumProviderBase"/>.
		/// </summary>
		public virtual TextCasingEnumProviderBase TextCasingEnumProvider
		{
			// This throws until overridden.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="UserLogOperationTypeEnumProviderBase"/>.
		/// </summary>
		public virtual UserLogOperationTypeEnumProviderBase UserLogOperationTypeEnumProvider
		{
			// This throws in the base.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="LicenseXuserProviderBase"/>.
		/// </summary>
		public virtual LicenseXuserProviderBase LicenseXuserProvider
		{
			// This throws unless overridden.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="UserLogProviderBase"/>.
		/// </summary>
		public virtual UserLogProviderBase UserLogProvider
		{
			// This throws until a subclass supplies it.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="UserLogDetailsProviderBase"/>.
		/// </summary>
		public virtual UserLogDetailsProviderBase UserLogDetailsProvider
		{
			// This throws here.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="IoErrorProviderBase"/>.
		/// </summary>
		public virtual IoErrorProviderBase IoErrorProvider
		{
			// This throws in the base unless overridden.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="WorkflowActionOptionProviderBase"/>.
		/// </summary>
		public virtual WorkflowActionOptionProviderBase WorkflowActionOptionProvider
		{
			// This throws until overridden.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="SavedViewProviderBase"/>.
		/// </summary>
		public virtual SavedViewProviderBase SavedViewProvider
		{
			// This throws here.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="WorkflowActionEnumXactionOptionEnumProviderBase"/>.
		/// </summary>
		public virtual WorkflowActionEnumXactionOptionEnumProviderBase WorkflowActionEnumXactionOptionEnumProvider
		{
			// This throws unless overridden.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="WorkflowTriggerXactionProviderBase"/>.
		/// </summary>
		public virtual WorkflowTriggerXactionProviderBase WorkflowTriggerXactionProvider
		{
			// This throws in the base.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="WorkflowActionOptionOrderingProviderBase"/>.
		/// </summary>
		public virtual WorkflowActionOptionOrderingProviderBase WorkflowActionOptionOrderingProvider
		{
			// This throws until overridden.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="LicenseSlotProviderBase"/>.
		/// </summary>
		public virtual LicenseSlotProviderBase LicenseSlotProvider
		{
			// This throws unless a subclass supplies it.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="ExternalDataSourceProviderBase"/>.
		/// </summary>
		public virtual ExternalDataSourceProviderBase ExternalDataSourceProvider
		{
			// This throws here.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="UserViewAccessToDocumentInfoProviderBase"/>.
		/// </summary>
		public virtual UserViewAccessToDocumentInfoProviderBase UserViewAccessToDocumentInfoProvider
		{
			// This throws in the base unless overridden.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="WorkflowActionOrderingProviderBase"/>.
		/// </summary>
		public virtual WorkflowActionOrderingProviderBase WorkflowActionOrderingProvider
		{
			// This throws until overridden.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="WordFooterTemplateProviderBase"/>.
		/// </summary>
		public virtual WordFooterTemplateProviderBase WordFooterTemplateProvider
		{
			// This throws here.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="UserGroupRecordProviderBase"/>.
		/// </summary>
		public virtual UserGroupRecordProviderBase UserGroupRecordProvider
		{
			// This throws unless overridden.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="WorkflowOrderingProviderBase"/>.
		/// </summary>
		public virtual WorkflowOrderingProviderBase WorkflowOrderingProvider
		{
			// This throws in the base.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="UserLogObjectTypeEnumXoperationTypeEnumProviderBase"/>.
		/// </summary>
		public virtual UserLogObjectTypeEnumXoperationTypeEnumProviderBase UserLogObjectTypeEnumXoperationTypeEnumProvider
		{
			// This throws until overridden.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="NotificationProviderBase"/>.
		/// </summary>
		public virtual NotificationProviderBase NotificationProvider
		{
			// This throws unless a derived provider supplies it.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="WorkflowTriggerOptionEnumProviderBase"/>.
		/// </summary>
		public virtual WorkflowTriggerOptionEnumProviderBase WorkflowTriggerOptionEnumProvider
		{
			// This throws here.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="WorkflowLastProcesedProviderBase"/>.
		/// </summary>
		public virtual WorkflowLastProcesedProviderBase WorkflowLastProcesedProvider
		{
			// This throws in the base until overridden.
			get{ throw new NotImplementedException(); }
		}

		/// <summary>
		/// Gets the current instance of <see cref="WorkflowActionOptionEnumProviderBase"/>.
		/// </summary>
		public virtual WorkflowActionOptionEnumProviderBase WorkflowActionOptionEnumProvider
		{
			// This throws unless overridden.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="DocumentPropertyValueDataTypeFileProviderBase"/>.
		/// </summary>
		public virtual DocumentPropertyValueDataTypeFileProviderBase DocumentPropertyValueDataTypeFileProvider
		{
			// This throws here.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="WorkflowTriggerOptionProviderBase"/>.
		/// </summary>
		public virtual WorkflowTriggerOptionProviderBase WorkflowTriggerOptionProvider
		{
			// This throws until overridden.
			get{ throw new NotImplementedException(); }
		}
		
		/// <summary>
		/// Gets the current instance of <see cref="IoViewUserLogProviderBase"/>.
		/// </summary>
		public virtual IoViewUserLogProviderBase IoViewUserLogProvider
		{
			// This throws in the base, and a subclass override is needed before use.
			get{ throw new NotImplementedException(); }
		}
		
		#endregion
	}
}
