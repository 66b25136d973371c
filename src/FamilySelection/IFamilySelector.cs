using System.Collections.Generic;
using REX.ContentGenerator.Families;

namespace FamilySelection
{
	/// <summary>
	/// Implementations are expected to call Initialize before using the other members.
	/// </summary>
	internal interface IFamilySelector
	{
		/// <summary>
		/// Returns the user's selected families.
		/// </summary>
		List<jg98wvkVAi1OHteNbL.Family> GetSelectedFamilies();

		jg98wvkVAi1OHteNbL.Family GetSelectedFamily();

		ECategoryType Category
		{
			get;
		}

		void Initialize();

		void UpdateTreeView();
	}
}
