using System.Xml;
using REX.Common;

namespace App.Settings
{
	/// <summary>
	/// Accepts every settings node without reading it.
	/// </summary>
	internal class ExtensionSettings : REXExtensionSettings
	{
		public ExtensionSettings(REX.Common.REXExtension Ext) : base(Ext)
		{
		}

		/// <summary>
		/// Throws InvalidCastException if the owning extension is not a FamilyExtension.
		/// </summary>
		internal u1GPKBGgg6swHMW61U.FamilyExtension GetExtension()
		{
			return (u1GPKBGgg6swHMW61U.FamilyExtension)this.ThisExtension;
		}

		public override bool OnParse(XmlNode node)
		{
			return true;
		}
	}
}
