/*
 * Declares a contract for picking one or several families of a category and refreshing a tree
 * view.
 */
using System.Collections.Generic;
using REX.ContentGenerator.Families;

namespace FamilySelection
{
	internal interface IFamilySelector
	{
		List<App.Families.Family> GetSelectedFamilies();

		App.Families.Family GetSelectedFamily();

		ECategoryType Category
		{
			get;
		}

		void Initialize();

		void UpdateTreeView();
	}
}
