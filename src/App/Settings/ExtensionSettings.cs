/*
 * Settings object whose OnParse accepts any XML node without reading it, and whose GetExtension
 * casts the owning extension to FamilyExtension.
 */
using System.Xml;
using REX.Common;

namespace App.Settings
{
	internal class ExtensionSettings : REXExtensionSettings
	{
		public ExtensionSettings(REX.Common.REXExtension Ext) : base(Ext)
		{
		}

		internal App.FamilyExtension GetExtension()
		{
			return (App.FamilyExtension)this.ThisExtension;
		}

		public override bool OnParse(XmlNode node)
		{
			return true;
		}
	}
}
