/*
 * Drives FamilyExtension through a small generator subclass and checks progress reporting,
 * category texts and lists, settings ownership and the binary round trip of the saved state. xUnit
 * makes a new class instance for each test, so each test gets its own extension and progress
 * object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using App;
using App.Families;
using App.Generation;
using App.Serialization;
using App.Settings;
using REX.Common;
using REX.ContentGenerator.Families;
using REX.DContentGeneratorLT.Resources.Strings;
using Xunit;

namespace Tests
{
	public class ExtensionTests
	{
		private class Generator : ContentGeneratorBase
		{
			/// <summary>
			/// Read just after ShowProgress, because HideProgress clears Visible before the test
			/// can look at it.
			/// </summary>
			public bool VisibleWhileGenerating;

			public Generator(REXExtension ext) : base(ext)
			{
			}

			/// <summary>
			/// Uses the base progress helpers in the order show, start, one advance per item, hide;
			/// the checks in GenerationReportsProgress depend on that order.
			/// </summary>
			public override void Generate(List<GenerationItem> items, ECategoryType category)
			{
				this.ShowProgress();
				this.VisibleWhileGenerating = this.ThisExtension.System.SystemBase.Tools.Progress.Visible;
				this.StartProgress(items.Count, category);
				for (int i = 0; i < items.Count; i++)
				{
					this.AdvanceProgress("item " + i);
				}
				this.HideProgress();
			}
		}

		private readonly FamilyExtension extension = new FamilyExtension();

		[Fact]
		public void GenerationReportsProgress()
		{
			Generator generator = new Generator(this.extension);
			// With three items, Steps should be 3 and Position should reach 3 after three
			// advances. Text keeps the last label, item 2, because labels count from 0, and the
			// header is the GlassPanes category text.
			generator.Generate(new List<GenerationItem> { new GenerationItem(), new GenerationItem(), new GenerationItem() }, ECategoryType.GlassPanes);

			REXProgress progress = this.extension.System.SystemBase.Tools.Progress;
			Assert.True(generator.VisibleWhileGenerating);
			Assert.Equal(3, progress.Steps);
			Assert.Equal(Texts.fg(), progress.Header);
			Assert.Equal(3, progress.Position);
			Assert.Equal("item 2", progress.Text);
			Assert.False(progress.Visible);

			Assert.Empty(generator.GetExistingList(null, ECategoryType.Walls, false));
			// Two calls must return distinct list objects, so callers never share one.
			Assert.NotSame(generator.GetExistingList(null, ECategoryType.Walls, false), generator.GetExistingList(null, ECategoryType.Walls, false));
			Assert.True(generator.IsElementSupported(new REXFamilyType()));
		}

		[Fact]
		public void CategoryTexts()
		{
			Generator generator = new Generator(this.extension);
			Assert.Equal(Texts.M0ALOCtWkw(), generator.GetCategoryText(ECategoryType.Walls));
			Assert.Equal(Texts.DwfL15yekl(), generator.GetCategoryText(ECategoryType.Openings));
			Assert.Equal(Texts.fg(), generator.GetCategoryText(ECategoryType.GlassPanes));
			// (ECategoryType)7 lies outside the three defined values and so checks the fallback
			// text; FamilyHelper's fallback is an empty string.
			Assert.Equal(Texts.VHZhwLGbyC(), generator.GetCategoryText((ECategoryType)7));
			Assert.Equal(Texts.ff(), FamilyHelper.GetCategoryName(ECategoryType.Openings));
			Assert.Equal(Texts.GZtLyXwc84(), FamilyHelper.GetCategoryName(ECategoryType.GlassPanes));
			Assert.Equal(Texts.l17L4CQfIq(), FamilyHelper.GetCategoryName(ECategoryType.Walls));
			Assert.Equal("", FamilyHelper.GetCategoryName((ECategoryType)7));
			// The categories are expected in the enum's declared order.
			Assert.Equal(new List<ECategoryType> { ECategoryType.Openings, ECategoryType.GlassPanes, ECategoryType.Walls }, generator.GetCategories());
		}

		[Fact]
		public void SettingsBelongToTheExtension()
		{
			ExtensionSettings settings = Assert.IsType<ExtensionSettings>(this.extension.Settings);
			Assert.True(settings.OnParse(new XmlDocument().CreateElement("Material")));
			Assert.Same(this.extension, settings.GetExtension());
			// GetExtension is expected to cast to FamilyExtension, so settings built for a bare
			// REXExtension throw.
			Assert.Throws<InvalidCastException>(() => new ExtensionSettings(new REXExtension()).GetExtension());
		}

		[Fact]
		public void StateReadsBack()
		{
			BinaryFormatter formatter = new BinaryFormatter();
			using (MemoryStream stream = new MemoryStream())
			{
				formatter.Serialize(stream, this.extension.Data);
				// Rewinds the stream so Deserialize reads from the first byte written.
				stream.Position = 0;
				Assert.IsType<ExtensionStateData>(formatter.Deserialize(stream));
			}
		}
	}
}
