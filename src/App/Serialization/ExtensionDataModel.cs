/*
 * An empty type that FamilyExtension wraps into the state data it hands the host.
 */
namespace App.Serialization
{
	internal class ExtensionDataModel
	{
	}
}
