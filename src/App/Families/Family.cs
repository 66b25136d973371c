/*
 * Declares an empty internal type with no fields or methods.
 */
namespace App.Families
{
	internal class Family
	{
	}
}
