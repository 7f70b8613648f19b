/*
 * Lets a component save and restore its settings as string key-value pairs.
 */
using System.Collections.Generic;

namespace MeltaRex.Desktop.Ui.Views.Main
{
	internal interface ISettingsSaveable
	{
		List<KeyValuePair<string, string>> GetSettings();

		void LoadSettings(List<KeyValuePair<string, string>> settings);
	}
}
