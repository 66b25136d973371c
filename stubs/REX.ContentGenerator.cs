// Stand-in for the host framework's REX.ContentGenerator libraries, which cannot be had here:
// only the types and members that src/ calls.
namespace REX.ContentGenerator.Families
{
	public enum ECategoryType
	{
		Openings,
		GlassPanes,
		Walls
	}

	public class REXFamilyType
	{
		public string Name { get; set; }

		public object Description { get; set; }

		public int CompareTo(REXFamilyType other)
		{
			return string.CompareOrdinal(this.Name, other.Name);
		}
	}

	/// <summary>
	/// Describes a family that comes from a database.
	/// </summary>
	public class REXDBDescription
	{
		public string DBName { get; set; }
	}
}

namespace REX.ContentGenerator.Geometry
{
	public class Contour_Compound2D
	{
	}
}

namespace REX.ContentGeneratorLT
{
	public enum EMaterial
	{
		Concrete,
		Brick,
		Wood
	}
}
