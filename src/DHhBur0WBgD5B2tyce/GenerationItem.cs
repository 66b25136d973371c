namespace DHhBur0WBgD5B2tyce
{
	internal class GenerationItem
	{
	}
}
