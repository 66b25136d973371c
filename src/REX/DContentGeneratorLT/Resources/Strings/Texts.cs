/*
 * Static accessors that each return one localized text. Every call asks LocalizationManager for
 * its current culture manager instead of keeping one, so switching the manager changes what later
 * calls return.
 */
using App.Localization;

namespace REX.DContentGeneratorLT.Resources.Strings
{
	/// <summary>
	/// Each text is read by its own name from the culture manager that LocalizationManager holds.
	/// </summary>
	internal class Texts
	{
		/// <summary>
		/// nameof makes each resource key the method's own name, so renaming a method also changes
		/// the key it reads; the shown CultureManager returns the key itself when no resource holds
		/// it.
		/// </summary>
		internal static string fi()
		{
			return LocalizationManager.GetCultureManager().GetString(nameof(fi));
		}

		internal static string sfZqLuHQmn()
		{
			return LocalizationManager.GetCultureManager().GetString(nameof(sfZqLuHQmn));
		}

		internal static string cjWqWyoEwq()
		{
			return LocalizationManager.GetCultureManager().GetString(nameof(cjWqWyoEwq));
		}

		internal static string Z6XLA8SNMV()
		{
			return LocalizationManager.GetCultureManager().GetString(nameof(Z6XLA8SNMV));
		}

		internal static string ff()
		{
			return LocalizationManager.GetCultureManager().GetString(nameof(ff));
		}

		internal static string GZtLyXwc84()
		{
			return LocalizationManager.GetCultureManager().GetString(nameof(GZtLyXwc84));
		}

		internal static string l17L4CQfIq()
		{
			return LocalizationManager.GetCultureManager().GetString(nameof(l17L4CQfIq));
		}

		internal static string M0ALOCtWkw()
		{
			return LocalizationManager.GetCultureManager().GetString(nameof(M0ALOCtWkw));
		}

		internal static string DwfL15yekl()
		{
			return LocalizationManager.GetCultureManager().GetString(nameof(DwfL15yekl));
		}

		internal static string fg()
		{
			return LocalizationManager.GetCultureManager().GetString(nameof(fg));
		}

		internal static string VHZhwLGbyC()
		{
			return LocalizationManager.GetCultureManager().GetString(nameof(VHZhwLGbyC));
		}
	}
}
