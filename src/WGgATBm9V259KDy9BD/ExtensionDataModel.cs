namespace WGgATBm9V259KDy9BD
{
	internal class ExtensionDataModel
	{
	}
}
