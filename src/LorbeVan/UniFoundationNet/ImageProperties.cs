/*
 * Holds an image's width, height and depth, with width and height kept together in one Dimensions
 * instance and depth stored on its own.
 */
namespace LorbeVan.UniFoundationNet
{
	public class ImageProperties
	{
		private uint m_Depth;

		private readonly Dimensions m_Size;

		public ImageProperties(uint width, uint height, uint depth)
		{
			this.m_Depth = depth;
			this.m_Size = new Dimensions(width, height);
		}

		public ImageProperties()
		{
			this.m_Depth = 0U;
			this.m_Size = new Dimensions(0U, 0U);
		}

		public uint Width
		{
			get
			{
				return this.m_Size.x;
			}
			// m_Size is readonly, so the setter changes only the contents of the Dimensions
			// instance, never the instance itself.
			set
			{
				this.m_Size.x = value;
			}
		}

		public uint Height
		{
			get
			{
				return this.m_Size.y;
			}
			set
			{
				this.m_Size.y = value;
			}
		}

		public uint Depth
		{
			get
			{
				return this.m_Depth;
			}
			set
			{
				this.m_Depth = value;
			}
		}
	}
}
