/*
 * Static helpers map materials and categories to display text from the resource string class,
 * parse material text back to a value, and decide whether two family types count as the same
 * family. The string fields hold key names that other code uses.
 */
using System;
using System.Collections.Generic;

using REX.ContentGeneratorLT;
using REX.ContentGenerator.Geometry;
using REX.ContentGenerator.Families;
using REX.ContentGenerator;

using App.Generation;
using REX.Common;

namespace App.Families
{
	internal class FamilyHelper
	{
		/// <summary>
		/// Concrete, Brick and Wood each get their own resource text. Any other material value
		/// falls through to a separate fallback text.
		/// </summary>
		public static string GetMaterialText(EMaterial material)
		{
			switch (material)
			{
			case EMaterial.Concrete:
				return REX.DContentGeneratorLT.Resources.Strings.Texts.fi();
			case EMaterial.Brick:
				return REX.DContentGeneratorLT.Resources.Strings.Texts.sfZqLuHQmn();
			case EMaterial.Wood:
				return REX.DContentGeneratorLT.Resources.Strings.Texts.cjWqWyoEwq();
			default:
				return REX.DContentGeneratorLT.Resources.Strings.Texts.Z6XLA8SNMV();
			}
		}

		/// <summary>
		/// This reverses GetMaterialText for Wood and Brick only. Any other text, including the
		/// Concrete text, the fallback text or null, yields Concrete.
		/// </summary>
		public static EMaterial ParseMaterial(string text)
		{
			if (text == REX.DContentGeneratorLT.Resources.Strings.Texts.cjWqWyoEwq())
			{
				return EMaterial.Wood;
			}
			if (text == REX.DContentGeneratorLT.Resources.Strings.Texts.sfZqLuHQmn())
			{
				return EMaterial.Brick;
			}
			return EMaterial.Concrete;
		}

		/// <summary>
		/// Unlike ContentGeneratorBase.GetCategoryText, an unknown category gives an empty string
		/// here, not a fallback text.
		/// </summary>
		public static string GetCategoryName(ECategoryType category)
		{
			switch (category)
			{
			case ECategoryType.Openings:
				return REX.DContentGeneratorLT.Resources.Strings.Texts.ff();
			case ECategoryType.GlassPanes:
				return REX.DContentGeneratorLT.Resources.Strings.Texts.GZtLyXwc84();
			case ECategoryType.Walls:
				return REX.DContentGeneratorLT.Resources.Strings.Texts.l17L4CQfIq();
			default:
				return "";
			}
		}

		/// <summary>
		/// The families must first compare equal. Database names then decide only when both
		/// descriptions are REXDBDescription with non-empty names, compared after ToLower, so "Std"
		/// and "STD" match. A missing name on either side counts as a match.
		/// </summary>
		public static bool IsSameFamily(REXFamilyType first, REXFamilyType second)
		{
			if (first.CompareTo(second) != 0)
			{
				return false;
			}
			if (first.Description is REXDBDescription && second.Description is REXDBDescription && !string.IsNullOrEmpty(((REXDBDescription)first.Description).DBName) && !string.IsNullOrEmpty(((REXDBDescription)second.Description).DBName))
			{
				if (((REXDBDescription)first.Description).DBName.ToLower() != ((REXDBDescription)second.Description).DBName.ToLower())
				{
					return false;
				}
				return true;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Scans the list in order with IsSameFamily and stops at the first match. An empty list
		/// gives false.
		/// </summary>
		public static bool ContainsFamily(REXFamilyType familyType, List<REXFamilyType> families)
		{
			foreach (REXFamilyType other in families)
			{
				if (FamilyHelper.IsSameFamily(familyType, other))
				{
					return true;
				}
			}
			return false;
		}

		public static double Tolerance = 0.00001;

		public static string MainCategoryKey = "MainCategory";

		public static string FamilyKey = "Family";

		public static string TypeKey = "Type";

		public static string MaterialKey = "Material";

		public static string DbKey = "Db";

		public static string RootKey = "Root";

		public static string RegionsKey = "Regions";

		public static string CategoryKey = "Category";

		public static string CategoryLabelKey = "Category";
	}
}
