// Stand-in for Autodesk.Common.AResourcesControl, which cannot be had here: a culture manager
// that reads the strings of an assembly's .resources through .NET's ResourceManager.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace Autodesk.Common.AResourcesControl
{
	public class CultureManager
	{
		private readonly List<ResourceManager> resources = new List<ResourceManager>();

		private readonly CultureInfo culture;

		public CultureManager(Assembly assembly, long lcid)
		{
			try
			{
				this.culture = new CultureInfo((int)lcid);
			}
			catch (ArgumentException)
			{
				return;
			}
			this.FindResources(assembly);
		}

		public CultureManager(Assembly assembly, string cultureName)
		{
			try
			{
				this.culture = new CultureInfo(cultureName);
			}
			catch (ArgumentException)
			{
				return;
			}
			this.FindResources(assembly);
		}

		private void FindResources(Assembly assembly)
		{
			foreach (string name in assembly.GetManifestResourceNames())
			{
				if (name.EndsWith(".resources"))
				{
					this.resources.Add(new ResourceManager(name.Substring(0, name.Length - ".resources".Length), assembly));
				}
			}
		}

		/// <summary>
		/// False when the culture is unknown.
		/// </summary>
		public bool Loaded()
		{
			return this.culture != null;
		}

		/// <summary>
		/// The string for the id in this culture or its parents; the id itself where no resource
		/// holds it.
		/// </summary>
		public string GetString(string id)
		{
			foreach (ResourceManager manager in this.resources)
			{
				string text = manager.GetString(id, this.culture);
				if (text != null)
				{
					return text;
				}
			}
			return id;
		}
	}
}
