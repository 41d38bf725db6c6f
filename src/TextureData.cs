/*
 * Bundles a texture's package entry with its import max size and a size value.
 */
namespace MultiLoader.Data
{
	public class TextureData
	{
		/// <summary>
		/// All three values are set only by the constructor, because their setters are private.
		/// </summary>
		public int ImportMaxSize { get; private set; }
		public int TexSize { get; private set; }
		public PackTextureInfo packTextureInfo { get; private set; }
		public TextureData(PackTextureInfo packTexInfo, int importMaxSize, int texSize)
		{
			this.ImportMaxSize = importMaxSize;
			this.TexSize = texSize;
			this.packTextureInfo = packTexInfo;
		}
	}
}
