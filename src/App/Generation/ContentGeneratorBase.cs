/*
 * Abstract base for generators that turn a list of GenerationItem into content for one category,
 * with overridable no-op hooks around generation. Its progress wrappers drive the host extension's
 * progress tool in this order: ShowProgress opens it over the extension form, StartProgress sets
 * the step count and a header from GetCategoryText, AdvanceProgress counts each step, and
 * HideProgress closes it.
 */
using System;

namespace App.Generation
{
	internal abstract class ContentGeneratorBase : REX.Common.REXExtensionObject
	{
		/// <summary>
		/// The base version reports nothing existing. It returns a new empty list whatever the
		/// arguments are.
		/// </summary>
		public virtual System.Collections.Generic.List<string> GetExistingList(REX.ContentGenerator.Families.REXFamilyType familyType, REX.ContentGenerator.Families.ECategoryType category, bool flag)
		{
			return new System.Collections.Generic.List<string>();
		}

		public abstract void Generate(System.Collections.Generic.List<GenerationItem> items, REX.ContentGenerator.Families.ECategoryType category);

		public virtual void Close()
		{
		}

		public virtual void PreGeneration()
		{
		}

		public virtual void PostGeneration()
		{
		}

		/// <summary>
		/// Builds a new list on each call, so a caller may change it freely. The default covers
		/// Openings, GlassPanes and Walls, in that order.
		/// </summary>
		public virtual System.Collections.Generic.List<REX.ContentGenerator.Families.ECategoryType> GetCategories()
		{
			System.Collections.Generic.List<REX.ContentGenerator.Families.ECategoryType> list = new System.Collections.Generic.List<REX.ContentGenerator.Families.ECategoryType>();
			list.Add(REX.ContentGenerator.Families.ECategoryType.Openings);
			list.Add(REX.ContentGenerator.Families.ECategoryType.GlassPanes);
			list.Add(REX.ContentGenerator.Families.ECategoryType.Walls);
			return list;
		}

		/// <summary>
		/// The default accepts every family type.
		/// </summary>
		public virtual bool IsElementSupported(REX.ContentGenerator.Families.REXFamilyType familyType)
		{
			return true;
		}

		public ContentGeneratorBase(REX.Common.REXExtension ext) : base(ext)
		{
		}

		/// <summary>
		/// Walls, Openings and GlassPanes have their own texts. Any other category gets a fallback
		/// text, not an empty string.
		/// </summary>
		public string GetCategoryText(REX.ContentGenerator.Families.ECategoryType category)
		{
			switch (category)
			{
			case REX.ContentGenerator.Families.ECategoryType.Walls:
				return REX.DContentGeneratorLT.Resources.Strings.Texts.M0ALOCtWkw();
			case REX.ContentGenerator.Families.ECategoryType.Openings:
				return REX.DContentGeneratorLT.Resources.Strings.Texts.DwfL15yekl();
			case REX.ContentGenerator.Families.ECategoryType.GlassPanes:
				return REX.DContentGeneratorLT.Resources.Strings.Texts.fg();
			default:
				break;
			}
			return REX.DContentGeneratorLT.Resources.Strings.Texts.VHZhwLGbyC();
		}

		public void ShowProgress()
		{
			base.ThisExtension.System.SystemBase.Tools.Progress.Show(base.ThisExtension.GetForm());
		}

		public void StartProgress(int steps, REX.ContentGenerator.Families.ECategoryType category)
		{
			base.ThisExtension.System.SystemBase.Tools.Progress.Steps = steps;
			base.ThisExtension.System.SystemBase.Tools.Progress.Header = GetCategoryText(category);
		}

		/// <summary>
		/// The counter advances first, then the text replaces the previous step's text.
		/// </summary>
		public void AdvanceProgress(string text)
		{
			base.ThisExtension.System.SystemBase.Tools.Progress.Step();
			base.ThisExtension.System.SystemBase.Tools.Progress.Text = text;
		}

		public void HideProgress()
		{
			base.ThisExtension.System.SystemBase.Tools.Progress.Hide();
		}
	}
}
