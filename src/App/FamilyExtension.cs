using System.Threading;
using App.Localization;
using App.Serialization;
using App.Settings;

namespace App
{
	/// <summary>
	/// The extension that the host creates: it loads the texts for the thread's UI culture and
	/// gives the host its settings and the state saved with the document.
	/// </summary>
	internal class FamilyExtension : REX.Common.REXExtension
	{
		public FamilyExtension()
		{
			LocalizationManager.GetCultureManagerByName(Thread.CurrentThread.CurrentUICulture.Name);
			ExtensionStateData state = new ExtensionStateData();
			state.SetExtensionData(new ExtensionDataModel());
			this.Data = state;
			this.Settings = new ExtensionSettings(this);
		}
	}
}
