/*
 * Reports fixed upper limits of four input pins and four output pins.
 */
namespace LorbeVan.UniFoundationNet
{
	public class MaxPinCount
	{
		public static uint Input
		{
			get
			{
				return 4U;
			}
		}

		public static uint Output
		{
			get
			{
				return 4U;
			}
		}

		public MaxPinCount()
		{
		}
	}
}
