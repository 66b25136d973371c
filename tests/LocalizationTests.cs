/*
 * Checks that LocalizationManager reuses culture managers for a repeated LCID or name, and that it
 * sets and restores both thread cultures. Because that state lives in static fields, the fixture
 * snapshots every non-public static field after building a FamilyExtension. It writes each one
 * back in Dispose, which xUnit calls after every test.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using App.Localization;
using Autodesk.Common.AResourcesControl;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Puts LocalizationManager's statics and the thread's cultures back after each test.
	/// </summary>
	public class LocalizationTests : IDisposable
	{
		/// <summary>
		/// Only non-public static fields are saved, so a public static would not be put back.
		/// </summary>
		private readonly FieldInfo[] fields = typeof(LocalizationManager).GetFields(BindingFlags.Static | BindingFlags.NonPublic);

		private readonly object[] saved;

		private readonly CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;

		private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;

		public LocalizationTests()
		{
			new App.FamilyExtension();
			// Taken after the extension is built, so the snapshot holds the manager it loaded.
			this.saved = this.fields.Select(field => field.GetValue(null)).ToArray();
		}

		public void Dispose()
		{
			for (int i = 0; i < this.fields.Length; i++)
			{
				this.fields[i].SetValue(null, this.saved[i]);
			}
			Thread.CurrentThread.CurrentUICulture = this.uiCulture;
			Thread.CurrentThread.CurrentCulture = this.culture;
		}

		[Fact]
		public void ManagerByLcid()
		{
			CultureManager english = LocalizationManager.GetCultureManagerByLcid(1033);
			Assert.Same(english, LocalizationManager.GetCultureManagerByLcid(1033));
			// GetCultureManager is expected to return the manager most recently fetched by LCID.
			Assert.Same(english, LocalizationManager.GetCultureManager());
			Assert.NotSame(english, LocalizationManager.GetCultureManagerByLcid(1036));
			Assert.True(LocalizationManager.GetCultureManagerByLcid(99999).Loaded());
		}

		[Fact]
		public void ManagerByName()
		{
			Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr-FR");
			CultureManager french = LocalizationManager.GetCultureManagerByName("fr-FR");
			Assert.Same(french, LocalizationManager.GetCultureManagerByName("fr-FR"));
			Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
			// The same name gives a new manager once the UI culture has changed, so reuse depends
			// on that culture as well as the name.
			Assert.NotSame(french, LocalizationManager.GetCultureManagerByName("fr-FR"));
			Assert.True(LocalizationManager.GetCultureManagerByName("xx-unknown").Loaded());
		}

		[Fact]
		public void SetAndRestoreCulture()
		{
			Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-GB");
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
			LocalizationManager.SetCulture("de-DE");
			Assert.Equal("de-DE", Thread.CurrentThread.CurrentUICulture.Name);
			Assert.Equal("de-DE", Thread.CurrentThread.CurrentCulture.Name);
			LocalizationManager.RestoreCulture();
			Assert.Equal("en-GB", Thread.CurrentThread.CurrentUICulture.Name);
			Assert.Equal("en-US", Thread.CurrentThread.CurrentCulture.Name);

			// An unknown name must throw and leave both cultures unchanged.
			Assert.Throws<CultureNotFoundException>(() => LocalizationManager.SetCulture("xx-unknown"));
			Assert.Equal("en-GB", Thread.CurrentThread.CurrentUICulture.Name);
			Assert.Equal("en-US", Thread.CurrentThread.CurrentCulture.Name);
		}
	}
}
