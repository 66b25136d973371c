/*
 * Keeps one process-wide CultureManager over a resource assembly and rebuilds it only when the
 * requested LCID or culture name changes, falling back when loading fails. The LCID path and the
 * name path each track their own last request but share the one cached manager, so a call on
 * either path replaces what the other returned. The class also swaps the thread cultures through a
 * save-and-restore pair and lazily caches the system default culture, which it reads through
 * kernel32.
 */
using System;
using System.Reflection;
using Autodesk.Common.AResourcesControl;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Threading;

namespace App.Localization
{
	internal class LocalizationManager
	{
		public static CultureManager GetCultureManager()
		{
			return LocalizationManager.cultureManager;
		}

		/// <summary>
		/// currentLcid starts at -1, so the first call with any other LCID goes through
		/// ReloadCultureManagerByLcid. The lazy branch below builds a manager only when the LCID
		/// matches the last one but no manager is cached yet.
		/// </summary>
		public static CultureManager GetCultureManagerByLcid(long lcid)
		{
			if (lcid != LocalizationManager.currentLcid)
			{
				LocalizationManager.currentLcid = lcid;
				return LocalizationManager.ReloadCultureManagerByLcid(lcid);
			}
			if (object.ReferenceEquals(LocalizationManager.cultureManager, null))
			{
				LocalizationManager.cultureManager = new CultureManager(LocalizationManager.GetResourceAssembly(), lcid);
				if (!LocalizationManager.cultureManager.Loaded())
				{
					LocalizationManager.cultureManager = new CultureManager(LocalizationManager.GetResourceAssembly(), 1L);
				}
			}
			return LocalizationManager.cultureManager;
		}

		/// <summary>
		/// Always builds a new manager. If that manager does not report Loaded, it is replaced by
		/// one built with LCID 1.
		/// </summary>
		public static CultureManager ReloadCultureManagerByLcid(long lcid)
		{
			LocalizationManager.cultureManager = new CultureManager(LocalizationManager.GetResourceAssembly(), lcid);
			if (!LocalizationManager.cultureManager.Loaded())
			{
				LocalizationManager.cultureManager = new CultureManager(LocalizationManager.GetResourceAssembly(), 1L);
			}
			return LocalizationManager.cultureManager;
		}

		/// <summary>
		/// Reloads when the name differs from the last requested one, or when the thread's UI
		/// culture has moved away from it. For example, with "de-DE" stored and a current UI
		/// culture of "fr-FR", a repeated "de-DE" request still reloads.
		/// </summary>
		public static CultureManager GetCultureManagerByName(string cultureName)
		{
			if (cultureName != LocalizationManager.currentCultureName || LocalizationManager.currentCultureName != Thread.CurrentThread.CurrentUICulture.Name)
			{
				LocalizationManager.currentCultureName = cultureName;
				return LocalizationManager.ReloadCultureManagerByName(cultureName);
			}
			if (object.ReferenceEquals(LocalizationManager.cultureManager, null))
			{
				LocalizationManager.cultureManager = new CultureManager(LocalizationManager.GetResourceAssembly(), cultureName);
				if (!LocalizationManager.cultureManager.Loaded())
				{
					LocalizationManager.cultureManager = new CultureManager(LocalizationManager.GetResourceAssembly(), "en-US");
				}
			}
			return LocalizationManager.cultureManager;
		}

		/// <summary>
		/// Falls back to "en-US" when the requested culture does not load.
		/// </summary>
		public static CultureManager ReloadCultureManagerByName(string cultureName)
		{
			LocalizationManager.cultureManager = new CultureManager(LocalizationManager.GetResourceAssembly(), cultureName);
			if (!LocalizationManager.cultureManager.Loaded())
			{
				LocalizationManager.cultureManager = new CultureManager(LocalizationManager.GetResourceAssembly(), "en-US");
			}
			return LocalizationManager.cultureManager;
		}

		/// <summary>
		/// Saves both thread cultures before replacing them. Each call overwrites the saved pair,
		/// so only the state from before the latest call can be restored. An invalid name throws
		/// from CultureInfo after the save has already happened.
		/// </summary>
		public static void SetCulture(string cultureName)
		{
			LocalizationManager.savedUICulture = Thread.CurrentThread.CurrentUICulture;
			LocalizationManager.savedCulture = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(cultureName);
			Thread.CurrentThread.CurrentCulture = new CultureInfo(cultureName);
		}

		/// <summary>
		/// Relies on an earlier SetCulture to have filled the saved pair.
		/// </summary>
		public static void RestoreCulture()
		{
			Thread.CurrentThread.CurrentUICulture = LocalizationManager.savedUICulture;
			Thread.CurrentThread.CurrentCulture = LocalizationManager.savedCulture;
		}

		/// <summary>
		/// If SetResourceAssembly was never called, resources come from the assembly that contains
		/// this class.
		/// </summary>
		public static System.Reflection.Assembly GetResourceAssembly()
		{
			if (LocalizationManager.resourceAssembly == null)
			{
				return Assembly.GetExecutingAssembly();
			}
			return LocalizationManager.resourceAssembly;
		}

		public static void SetResourceAssembly(System.Reflection.Assembly assembly)
		{
			LocalizationManager.resourceAssembly = assembly;
		}

		/// <summary>
		/// Computed once. The system default LCID is turned into a CultureInfo; if that throws, the
		/// thread's current culture at the time of the first call is cached instead. Later changes
		/// to the thread culture do not affect the result.
		/// </summary>
		public static System.Globalization.CultureInfo GetDefaultCulture()
		{
			if (LocalizationManager.defaultCulture == null)
			{
				try
				{
					LocalizationManager.defaultCulture = new CultureInfo(LocalizationManager.GetSystemDefaultLcid().ToInt32());
				}
				catch (Exception)
				{
					LocalizationManager.defaultCulture = Thread.CurrentThread.CurrentCulture;
				}
			}
			return LocalizationManager.defaultCulture;
		}

		/// <summary>
		/// Uses the same lazy scheme as GetDefaultCulture but falls back to the thread's UI
		/// culture, cached in a separate field.
		/// </summary>
		public static System.Globalization.CultureInfo GetDefaultUICulture()
		{
			if (LocalizationManager.defaultUICulture == null)
			{
				try
				{
					LocalizationManager.defaultUICulture = new CultureInfo(LocalizationManager.GetSystemDefaultLcid().ToInt32());
				}
				catch (Exception)
				{
					LocalizationManager.defaultUICulture = Thread.CurrentThread.CurrentUICulture;
				}
			}
			return LocalizationManager.defaultUICulture;
		}

		[DllImport("kernel32.dll", EntryPoint = "GetSystemDefaultLCID")]
		private static extern IntPtr GetSystemDefaultLcid();

		private static Assembly resourceAssembly;

		private static CultureManager cultureManager;

		private static long currentLcid = -1L;

		private static string currentCultureName = "";

		private static CultureInfo defaultUICulture = null;

		private static CultureInfo defaultCulture = null;

		private static CultureInfo savedUICulture = null;

		private static CultureInfo savedCulture = null;
	}
}
