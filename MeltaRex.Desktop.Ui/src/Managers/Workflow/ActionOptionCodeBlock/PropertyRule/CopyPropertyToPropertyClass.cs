/*
 * Copies values onto a target property type of each document, driven by an option string in one of
 * two forms. An "<Options>" XML block is parsed into settings. These pick a source (the text of an
 * Outlook .msg file, the first column of an external data source, or another property of the
 * document) plus optional part extraction, expiry offsets, a prefix and removal of the target's
 * old values. Any other text is read by the older Target=Source parser. Both paths end in
 * ReplaceValues, which adds each collected value to the document and returns the values it added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.Workflow.ActionOptionCodeBlock;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers.DataSource;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionOptionCodeBlock.PropertyRule
{
	internal class CopyPropertyToPropertyClass : ActionOptionClass
	{
		internal CopyPropertyToPropertyClass( string value, WorkflowActionOptionEnumList optionEnum ) : base( value, optionEnum ) { }

		/// <summary>
		/// Concatenates the values added to every document; an empty document list gives an empty
		/// result. Value is logged, then trimmed in place, so the stored option is trimmed from the
		/// first pass on.
		/// </summary>
		internal List<PropValueAndType> ApplyRulesToDocuments( List<Doc> documents, TriggerClass trigger )
		{
			List<PropValueAndType> updatedValues = new List<PropValueAndType>();
			foreach ( Doc docInfo in documents )
			{
				Log.Info( "Add Property Value:" + Value );
				Value = Value.Trim();
				updatedValues.AddRange( ApplyCopyRule( Value, docInfo, trigger ) );
			}
			return updatedValues;
		}

		private List<PropValueAndType> ApplyCopyRule( string value, Doc docInfo, TriggerClass trigger )
		{
			// The XML form is recognised only by an exact, case-sensitive "<Options>" prefix.
			if ( IsUsingXmlSettings( value ) )
				return DoApply( value, docInfo, trigger );
			return DoOldApply( value, docInfo );
		}

		private static bool IsUsingXmlSettings( string value )
		{
			return value.StartsWith( "<Options>" );
		}

		/// <summary>
		/// Sources are tried in a fixed order: file contents, then data source, then another
		/// property. The collected values then go through part extraction, expiry offsets, prefix
		/// and removal before ReplaceValues. msgPath holds the settings XML on entry and is reused
		/// as a file path in the .msg branch.
		/// </summary>
		private List<PropValueAndType> DoApply( string msgPath, Doc docInfo, TriggerClass trigger )
		{
			List < KeyValuePair < string , string >> settings = ZendaRex.Helper.Xml.Utility.ConvertXmlToOptions( msgPath );
			#region get target property and type

			string propertyName = ZendaRex.Helper.Xml.Utility.GetStringOption( settings, Domain.Workflow.SelectValueForms.PropertyRule.FormCopyPropertyToPropertyOptionEnum.CopyToCategoryName.ToString(), null );
			string typeName = ZendaRex.Helper.Xml.Utility.GetStringOption( settings, Domain.Workflow.SelectValueForms.PropertyRule.FormCopyPropertyToPropertyOptionEnum.CopyToTypeSystemName.ToString(), null );
			PropType typeToReplace = DesktopContextBase.CurrentSession.DbConnSettings.SqlDataCache.GetPropTypeBySystemNameAndCategory( propertyName, typeName );

			#endregion

			// An unknown target returns the document's whole current value list, not an empty one.
			if ( typeToReplace == null )
			{
				Log.Info( "typeName: " + typeName + " does not exist" );
				return docInfo.PropValueAndTypes;
			}

			List < PropValueAndType > docValuesToCopy = new List<PropValueAndType>();
			// bool.Parse has no fallback: for an absent key Find yields a default pair whose null
			// Value makes it throw, so these keys must be present, unlike options read with
			// GetBoolOption or GetStringOption defaults.
			bool isExtractTextFromEmail = bool.Parse( settings.Find( val => val.Key == Domain.Workflow.SelectValueForms.PropertyRule.FormCopyPropertyToPropertyOptionEnum.IsCopyFromFileContents.ToString() ).Value );

			bool isUseExternalDataSource = bool.Parse( settings.Find( val => val.Key == Domain.Workflow.SelectValueForms.PropertyRule.FormCopyPropertyToPropertyOptionEnum.IsCopyFromDataSource.ToString() ).Value );

			if ( isExtractTextFromEmail )
			{
				#region extract text from outlook email
				// Other extensions leave docValuesToCopy empty, but the later steps still run.
				if ( docInfo.File_Extension_Without_Dot.ToUpper() == "MSG" )
				{
					// For the three mail triggers with Document_ID -10000, the document's existing
					// text is used after escaped characters become spaces, and no file is
					// converted.
					if ( ( trigger is Ui.Managers.Workflow.TriggerCodeBlock.MailTriggers.OnEmailRecieved
					       || trigger is Ui.Managers.Workflow.TriggerCodeBlock.MailTriggers.ProcessAllEmailsInOutlookFolderOnScheduler
					       || trigger is Ui.Managers.Workflow.TriggerCodeBlock.MailTriggers.ProcessAllEmailsInOutlookFolderOnAutomaticTimer )
					     && docInfo.Document_ID == -10000 )
					{
						docInfo.ContentsAsText = ZendaRex.Helper.Text.TextHelper.ReplaceEscapedCharacters( docInfo.ContentsAsText, " " );
						//inseting an email read from a scheduled task
						docValuesToCopy.Add( MeltaRex.Domain.PropValues.Utility.PropValueUtility.CreateNewProperty( DesktopContextBase.CurrentSession, typeToReplace, docInfo.ContentsAsText ) );
					}
					else
					{
						// Otherwise the .msg must be on disk: with -10000 msgPath is passed by ref
						// so the helper can set it, else the document is written to its preview
						// file name.
						if ( docInfo.Document_ID == -10000 )
						{
							Ui.Views.Preview.PreviewUtility.CopyFileIfInAddDoc( Domain.ConstsToRefactor.GetTempPreviewFolder(), docInfo, ref msgPath );
						}
						else
						{
							msgPath = CommonFunction.GetFileNameOutPreview2( docInfo );
							docInfo.InsertFromPath = MeltaRex.Desktop.Ui.Views.Preview.PreviewUtility.CopyDocumentToDisk( null, msgPath, docInfo );
						}
						Domain.Office.OutlookMsgToHtmlConverter outlookConvert = new Domain.Office.OutlookMsgToHtmlConverter( DesktopContextBase.CurrentSession, msgPath, Domain.ConstsToRefactor.GetTempPreviewFolder() );
						outlookConvert.Execute();
						// The HTML the converter wrote to the temporary preview folder is turned
						// into plain text, which becomes one target value.
						using ( System.IO.StreamReader file = System.IO.File.OpenText( outlookConvert.GetHtmlPath() ) )
						{
							string html = file.ReadToEnd();
							string text = ZendaRex.Helper.Conversion.ConversionHelper.ConvertHtmlToText( html, true );

							docValuesToCopy.Add( MeltaRex.Domain.PropValues.Utility.PropValueUtility.CreateNewProperty( DesktopContextBase.CurrentSession, typeToReplace, text ) );
						}
						// Deletion follows the using block, since the open reader would otherwise
						// keep the HTML file locked.
						System.IO.File.Delete( msgPath );
						System.IO.File.Delete( outlookConvert.GetHtmlPath() );
					}
				}
				#endregion
			}
			else if ( isUseExternalDataSource )
			{
				#region values from external data source
				string dataSourceName = settings.Find( val => val.Key == Domain.Workflow.SelectValueForms.PropertyRule.FormCopyPropertyToPropertyOptionEnum.CopyFromDataSourceName.ToString() ).Value;
				ExternalDataSourceService dataSourceService = new ExternalDataSourceService();
				ExternalDataSource dataSource = dataSourceService.GetByName( dataSourceName );
				ExternalDatasourceManager dataSourceManager = new ExternalDatasourceManager();
				ExternalDatasourceData externalData = dataSourceManager.GetExternalData( dataSource, docInfo );
				if ( externalData != null && externalData.Rows.Any() )
				{
					foreach ( object[] row in externalData.Rows )
					{
						// Only the first cell is used; rows that are empty or start with null or
						// whitespace are skipped, so rows ["A"], [null], [" "] give one value,
						// "A".
						if ( !row.Any() || row[0] == null || string.IsNullOrWhiteSpace( row[0].ToString() ) )
							continue;
						docValuesToCopy.Add( MeltaRex.Domain.PropValues.Utility.PropValueUtility.CreateNewProperty( DesktopContextBase.CurrentSession, typeToReplace, row[0].ToString() ) );
					}
				}
				#endregion
			}
			else
			{
				#region emum additional properties
				propertyName = ZendaRex.Helper.Xml.Utility.GetStringOption( settings, Domain.Workflow.SelectValueForms.PropertyRule.FormCopyPropertyToPropertyOptionEnum.CopyFromCategoryName.ToString(), null );
				typeName = ZendaRex.Helper.Xml.Utility.GetStringOption( settings, Domain.Workflow.SelectValueForms.PropertyRule.FormCopyPropertyToPropertyOptionEnum.CopyFromTypeSystemName.ToString(), null );
				PropType typeFrom = DesktopContextBase.CurrentSession.DbConnSettings.SqlDataCache.GetPropTypeBySystemNameAndCategory( propertyName, typeName );
				// Unlike a missing target, a missing source returns an empty list.
				if ( typeFrom == null )
				{
					Log.Info( "typeName: " + typeName + " does not exist" );
					return new List<PropValueAndType>();
				}
				// FindAll gives a new list of the document's own value objects, so the prefix step
				// below also renames those values on the document.
				docValuesToCopy = docInfo.PropValueAndTypes.FindAll( val => val.Property_Type_ID == typeFrom.Type_ID );
				#endregion
			}

			#region get part of values

			bool useParts = bool.Parse( settings.Find( val => val.Key == Domain.Workflow.SelectValueForms.PropertyRule.FormCopyPropertyToPropertyOptionEnum.IsGetPartOfCopyFromValue.ToString() ).Value );
			if ( useParts )
				Domain.Workflow.SelectValueForms.UcGetPartOfValue.ucGetPartOfValue.GetPartOfValue( DesktopContextBase.CurrentSession, settings, docValuesToCopy, typeToReplace, DesktopContextBase.CurrentSession.DateTime_Format );
			#endregion

			#region expirydate

			Domain.Workflow.DateTimeHelper.DateOnPropertyExpired expiryDate = null;

			{
				int days = int.Parse( settings.Find( val => val.Key == Domain.Workflow.SelectValueForms.PropertyRule.FormCopyPropertyToPropertyOptionEnum.AddDays.ToString() ).Value );
				int months = int.Parse( settings.Find( val => val.Key == Domain.Workflow.SelectValueForms.PropertyRule.FormCopyPropertyToPropertyOptionEnum.AddMonths.ToString() ).Value );
				int years = int.Parse( settings.Find( val => val.Key == Domain.Workflow.SelectValueForms.PropertyRule.FormCopyPropertyToPropertyOptionEnum.AddYears.ToString() ).Value );
				// Only positive offsets build a formula: days 30, months 0, years 1 give
				// "D30+M0+Y1"; if all are zero or negative, expiryDate stays null and values pass
				// unchanged.
				if ( days > 0 || months > 0 || years > 0 )
				{
					string dateFormula = string.Format( "D{0}+M{1}+Y{2}", days, months, years );
					expiryDate = Domain.Workflow.DateTimeHelper.Converter.DateOnPropertyFromFormula( dateFormula );
				}
			}
			#endregion

			#region  prefix
			bool usePrefix = ZendaRex.Helper.Xml.Utility.GetBoolOption( settings, MeltaRex.Domain.Workflow.SelectValueForms.PropertyRule.FormCopyPropertyToPropertyOptionEnum.IsPrefixTextWith.ToString(), false );
			if ( usePrefix )
			{
				string prefixValue = ZendaRex.Helper.Xml.Utility.GetStringOption( settings, MeltaRex.Domain.Workflow.SelectValueForms.PropertyRule.FormCopyPropertyToPropertyOptionEnum.PrefixTextWith.ToString(), string.Empty );
				// With prefix "REF-" the value "123" is written as "REF-123".
				foreach ( PropValueAndType val in docValuesToCopy )
					val.Value_Display_Name = prefixValue + val.Value_Display_Name;
			}
			#endregion

			#region remove selected property types?

			bool removeSelectedPropertyType = ZendaRex.Helper.Xml.Utility.GetBoolOption( settings, MeltaRex.Domain.Workflow.SelectValueForms.PropertyRule.FormCopyPropertyToPropertyOptionEnum.IsRemoveExistingProperties.ToString(), false );
			// Old values are removed only for user-defined targets, before the new ones are added,
			// so the copies replace rather than append.
			if ( removeSelectedPropertyType && typeToReplace.Type_Category == PropType.EnumPropertyCategory.UserDefined )
			{
				//remove the selected property type before processing
				docInfo.PropValueAndTypes.RemoveAll( val => val.Property_Type_ID == typeToReplace.Type_ID );
			}
			#endregion

			return ReplaceValues( typeToReplace, docInfo, docValuesToCopy, expiryDate );
		}

		private List<PropValueAndType> DoOldApply( string value, Doc docInfo )
		{
			string[] parts = value.Split( new[] { "=" }, StringSplitOptions.None );
			// Text with no '=' or with more than one gives an empty list.
			if ( parts.Length != 2 )
				return new List<PropValueAndType>();

			PropType typeToReplace = CommonFunction.GetPropTypeFromText( parts[0] );
			if ( typeToReplace == null )
				return new List<PropValueAndType>();

			string[] valueParts = parts[1].Split( '+' );
			List < PropValueAndType > propertiesToReplaceWithList = CommonFunction.GetPropertyValuesFromText( docInfo.PropValueAndTypes, valueParts[0] );

			Domain.Workflow.DateTimeHelper.DateOnPropertyExpired dateFormula = null;
			if ( valueParts.Length > 1 )
			{
				// For "Expiry=DocDate+D30" the source text is "DocDate" and the formula passed on
				// is "+D30", the rest of the right side including its leading plus.
				string valueTemp = parts[1].Substring( valueParts[0].Length, parts[1].Length - valueParts[0].Length );
				dateFormula = Domain.Workflow.DateTimeHelper.Converter.DateOnPropertyFromFormula( valueTemp );
			}
			return ReplaceValues( typeToReplace, docInfo, propertiesToReplaceWithList, dateFormula );
		}

		private List<PropValueAndType> ReplaceValues( PropType typeToReplace, Doc docInfo, List<PropValueAndType> propertiesToReplaceWithList, Domain.Workflow.DateTimeHelper.DateOnPropertyExpired dateFormula )
		{
			List<PropValueAndType> updatedValues = new List<PropValueAndType>();
			// Static for every data type except INT, where only a type marked static counts.
			bool isStatic = typeToReplace.Type_Data_Type != PropType.PropertyDataTypeEnum.INT
			                || typeToReplace.Type_Static;
			foreach ( PropValueAndType value in propertiesToReplaceWithList )
			{
				string valueToReplace = value.Value_Display_Name;
				if ( dateFormula != null )
					valueToReplace = AddDateFormulaToValue( dateFormula, value );
				PropValueAndType updated = docInfo.AddPropertyToDocumentInfo( DesktopContextBase.CurrentSession, valueToReplace, (int)typeToReplace.Type_ID, isStatic, false );

				// Values for which AddPropertyToDocumentInfo returns null are left out of the
				// result.
				if ( updated == null )
					continue;
				Log.Info( "Add Property Value:" + updated.Value_Display_Name );
				updatedValues.Add( updated );

			}
			return updatedValues;
		}

		private string AddDateFormulaToValue( Domain.Workflow.DateTimeHelper.DateOnPropertyExpired dateFormula, PropValueAndType value )
		{
			// Only DATETIME values are shifted, and Value_DateTime must then hold a value. Days,
			// then months, then years are added: 30 Jan with D2 and M1 gives 1 Feb then 1 Mar,
			// where months first would give 28 Feb then 2 Mar in a non-leap year.
			if ( value.Property_Type_Data_Type != PropType.PropertyDataTypeEnum.DATETIME )
				return value.Value_Display_Name;

			DateTime now = value.Value_DateTime.Value;
			now = now.AddDays( dateFormula.Days );
			now = now.AddMonths( dateFormula.Months );
			now = now.AddYears( dateFormula.Years );
			return now.ToString( ZendaRex.Helper.DateAndTime.DateTimeHelper.Universal_DateTime_Format_ISO8601 );
		}

		/// <summary>
		/// One logger for the class, named after the declaring type found through reflection.
		/// </summary>
		private static readonly log4net.ILog Log = log4net.LogManager.GetLogger( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType );
	}
}
