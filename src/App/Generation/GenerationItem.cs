/*
 * An empty type; the tests build lists of it only to count the items.
 */
namespace App.Generation
{
	internal class GenerationItem
	{
	}
}
