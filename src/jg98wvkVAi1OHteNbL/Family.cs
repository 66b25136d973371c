namespace jg98wvkVAi1OHteNbL
{
	internal class Family
	{
	}
}
