/*
 * Applies a text rule to each document's properties. "IF Source="x" THEN Target="y"" writes the
 * literal y to Target once, if any value of Source equals x. Any other text is read as
 * Target=Source and copies each Source value into Target. Values go through
 * AddPropertyToDocumentInfo and nothing is returned.
 */
using System;
using System.Collections.Generic;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.Workflow.ActionOptionCodeBlock;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionOptionCodeBlock.PropertyRule
{
	internal class PropertyRuleClass : ActionOptionClass
	{
		internal PropertyRuleClass( string value , WorkflowActionOptionEnumList optionEnum ) : base( value , optionEnum )
		{ }

		internal void ApplyRulesToDocuments( List < Doc > documents )
		{
			foreach ( Doc docInfo in documents )
			{
				Value = Value.Trim();
				// IF is matched in any case, but the split below and the IF removal look only for
				// upper-case text.
				if ( Value.ToUpper().StartsWith( "IF " ) )
					ApplyIfRule( Value , docInfo );
				else
					ApplyCopyRule( Value , docInfo );
			}
		}

		private void ApplyCopyRule( string value , Doc docInfo )
		{
			string[] parts = value.Split( new[] { "=" } , StringSplitOptions.None );
			if ( parts.Length != 2 )
				return;

			List < PropValueAndType > propertiesToReplaceWithList = CommonFunction.GetPropertyValuesFromText( docInfo.PropValueAndTypes , parts[1] );
			PropType typeToReplace = CommonFunction.GetPropTypeFromText( parts[0] );
			if ( typeToReplace == null )
				return;
			ReplaceValues( typeToReplace , docInfo , propertiesToReplaceWithList );
		}

		private void ApplyIfRule( string value , Doc docInfo )
		{
			//<Property Name>=<Value>
			string[] parts = value.Split( new[] { "THEN" } , StringSplitOptions.None );
			// For IF Status="Open" THEN Owner="Desk" the condition is Status="Open" and the action
			// gives type Owner and value Desk; anything but exactly one THEN does nothing.
			if ( parts.Length != 2 )
				return;

			List < PropValueAndType > propertiesToReplaceWithList = TranslateEqualStatementToValues( parts[0].Replace( "IF " , "" ) , docInfo );
			if ( propertiesToReplaceWithList.Count == 0 )
				return;

			string valueToReplaceWith = GetValueToReplaceWith( parts[1].Replace( "THEN " , "" ) );
			// A malformed action or a quoted empty string such as Owner="" ends the rule without
			// writing.
			if ( valueToReplaceWith == string.Empty )
				return;

			//<Property Name>=<Value>
			string typeName = parts[1].Split( new[] { "=" } , StringSplitOptions.RemoveEmptyEntries )[0].Trim();
			PropType typeToReplace = CommonFunction.GetPropTypeFromText( typeName );
			if ( typeToReplace == null )
				return;
			// Written once, as static, however many condition values matched.
			docInfo.AddPropertyToDocumentInfo( DesktopContextBase.CurrentSession , valueToReplaceWith , (int)typeToReplace.Type_ID , true , false );
		}

		private string GetValueToReplaceWith( string part )
		{
			part = part.Trim();
			//<Property Name>="Some Value"
			string[] stringParts = part.Split( new[] { "=" } , StringSplitOptions.RemoveEmptyEntries );
			if ( stringParts.Length != 2 )
				return string.Empty;

			string valueToReturn = stringParts[1].Trim().Trim( '"' );

			return valueToReturn;
		}

		private List < PropValueAndType > TranslateEqualStatementToValues( string part , Doc docInfo )
		{
			List < PropValueAndType > returnValue = new List<PropValueAndType>();

			part = part.Trim();
			//Property_Type_Name="Value"
			string[] stringParts = part.Split( new[] { "=" } , StringSplitOptions.RemoveEmptyEntries );
			if ( stringParts.Length != 2 )
				return returnValue;

			returnValue = CommonFunction.GetPropertyValuesFromText( docInfo.PropValueAndTypes , stringParts[0] );
			string valueToMatch = stringParts[1].Trim().Trim( '"' );
			// Matching is exact and case-sensitive against each display name, after the
			// surrounding quotes are trimmed from the expected value.
			return returnValue.FindAll( v => v.Value_Display_Name == valueToMatch );
		}

		private void ReplaceValues( PropType typeToReplace , Doc docInfo , List < PropValueAndType > propertiesToReplaceWithList )
		{
			// Same rule as the XML copy action: static unless the target is a non-static INT type.
			bool isStatic = typeToReplace.Type_Data_Type != PropType.PropertyDataTypeEnum.INT
			                || typeToReplace.Type_Static;
			foreach ( PropValueAndType value in propertiesToReplaceWithList )
				docInfo.AddPropertyToDocumentInfo( DesktopContextBase.CurrentSession , value.Value_Display_Name , (int)typeToReplace.Type_ID , isStatic , false );
		}
	}
}
