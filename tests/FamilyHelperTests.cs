/*
 * Checks FamilyHelper's material texts and how it matches families. Parallel test runs are turned
 * off for the whole assembly, so tests that swap LocalizationManager's statics or the thread's
 * cultures never run alongside tests that read texts.
 */
using System.Collections.Generic;
using App.Families;
using REX.ContentGenerator.Families;
using REX.ContentGeneratorLT;
using REX.DContentGeneratorLT.Resources.Strings;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	public class FamilyHelperTests
	{
		public FamilyHelperTests()
		{
			// Building a FamilyExtension loads a culture manager for the thread's UI culture
			// before any text is read.
			new App.FamilyExtension();
		}

		[Fact]
		public void MaterialTextsParseBack()
		{
			foreach (EMaterial material in new[] { EMaterial.Concrete, EMaterial.Brick, EMaterial.Wood })
			{
				Assert.Equal(material, FamilyHelper.ParseMaterial(FamilyHelper.GetMaterialText(material)));
			}
			Assert.Equal(Texts.Z6XLA8SNMV(), FamilyHelper.GetMaterialText((EMaterial)7));
			// Null, unknown text and Texts.fi() are all expected to fall back to Concrete.
			Assert.Equal(EMaterial.Concrete, FamilyHelper.ParseMaterial(null));
			Assert.Equal(EMaterial.Concrete, FamilyHelper.ParseMaterial("no such material"));
			Assert.Equal(EMaterial.Concrete, FamilyHelper.ParseMaterial(Texts.fi()));
		}

		private static REXFamilyType Family(string name, object description)
		{
			return new REXFamilyType { Name = name, Description = description };
		}

		[Fact]
		public void FamilyMatching()
		{
			REXDBDescription db = new REXDBDescription { DBName = "Walls.db" };
			// Names must match exactly, and DBNames are compared ignoring case. When either
			// description is not a REXDBDescription, or the second DBName is empty, the test
			// expects the names alone to decide.
			Assert.False(FamilyHelper.IsSameFamily(Family("A", db), Family("B", db)));
			Assert.True(FamilyHelper.IsSameFamily(Family("A", db), Family("A", new REXDBDescription { DBName = "WALLS.DB" })));
			Assert.False(FamilyHelper.IsSameFamily(Family("A", db), Family("A", new REXDBDescription { DBName = "Doors.db" })));
			Assert.True(FamilyHelper.IsSameFamily(Family("A", db), Family("A", new object())));
			Assert.True(FamilyHelper.IsSameFamily(Family("A", null), Family("A", db)));
			Assert.True(FamilyHelper.IsSameFamily(Family("A", db), Family("A", new REXDBDescription { DBName = "" })));

			// B fails on its name, and A still matches because walls.db differs from Walls.db only
			// in case.
			List<REXFamilyType> families = new List<REXFamilyType> { Family("B", db), Family("A", new REXDBDescription { DBName = "walls.db" }) };
			Assert.True(FamilyHelper.ContainsFamily(Family("A", db), families));
			Assert.False(FamilyHelper.ContainsFamily(Family("C", db), families));
			Assert.False(FamilyHelper.ContainsFamily(Family("A", db), new List<REXFamilyType>()));
		}
	}
}
