namespace LorbeVan.UniFoundationNet
{
	/// <summary>
	/// Width (x) and height (y) of an image, changed in place by ImageProperties.
	/// </summary>
	public class Dimensions
	{
		public uint x;

		public uint y;

		public Dimensions(uint x, uint y)
		{
			this.x = x;
			this.y = y;
		}
	}
}
