/*
 * Dialog for editing a search-text workflow value made of a text, a condition and a
 * case-sensitivity flag. The constructor loads an existing "<Options>" XML value into the
 * controls. GetGeneratedValue writes their state back as the same kind of XML, keyed by the enum
 * member names.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZendaRex.Helper.Xml;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.PropValues.Entities;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms
{
	public partial class FormSelectSearchTextValue : FormSelectValueBase
	{
		public FormSelectSearchTextValue( string value )
		{
			InitializeComponent();
			Base.ThemeState.ThemeSettings.SetThemeForForm( this );
			SetValue( value );
			AcceptButton = btnSave;
		}

		private void SetValue( string value )
		{
			// A value without the "<Options>" prefix leaves every control at its default.
			if ( value.StartsWith( "<Options>" ) )
			{
				List < KeyValuePair < string, string >> settings = Utility.ConvertXmlToOptions( value );
				foreach ( KeyValuePair < string, string > item in settings )
				{
					FormSelectSearchTextValueEnum propertyEnum;
					// Unknown names are skipped, but TryParse also accepts numeric text. A key
					// such as "7" therefore parses to an undefined member and reaches the default
					// case, which throws.
					if ( !Enum.TryParse( item.Key, out propertyEnum ) )
						continue;

					switch ( propertyEnum )
					{
					case FormSelectSearchTextValueEnum.Value:
						txtValue.Text = item.Value;
						break;
					case FormSelectSearchTextValueEnum.ConditionEnumId:
						ucWorkflowValueCondition1.SetCondition( item.Value );
						break;
						case FormSelectSearchTextValueEnum.IsCaseSensitive:
						ucWorkflowValueCondition1.SetIsCaseSensitive( item.Value );
						break;
					default:
						throw new ArgumentOutOfRangeException();
					}
				}
			}
		}

		public override string GetGeneratedValue()
		{
			List < KeyValuePair < string, string >> settings = new List < KeyValuePair < string, string >>();
			// Settings are read back by key, so their order here does not affect loading.
			settings.Add( new KeyValuePair < string, string >( FormSelectSearchTextValueEnum.IsCaseSensitive.ToString(), ucWorkflowValueCondition1.GetIsCaseSensitive().ToString() ) );
			settings.Add( new KeyValuePair < string, string >( FormSelectSearchTextValueEnum.ConditionEnumId.ToString(), ucWorkflowValueCondition1.GetConditionEnumId().ToString() ) );
			settings.Add( new KeyValuePair < string, string >( FormSelectSearchTextValueEnum.Value.ToString(), GetValue() ) );

			return Utility.ConvertOptionsToXml( settings );
		}

		private string GetValue()
		{
			return txtValue.Text;
		}

		private void btnSave_Click( object sender, EventArgs e )
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Members are stored by name, so renaming one stops saved settings from loading into its
		/// control.
		/// </summary>
		public enum FormSelectSearchTextValueEnum
		{
			ConditionEnumId = 1,
			IsCaseSensitive = 2,
			Value = 0,
		}
	}
}
