/*
 * Pairs a near and a far lightmap entry.
 */
namespace MultiLoader.Data
{
	public class LightmapInfo
	{
		public PackTextureInfo FarLgihtMap { get; set;}
		
		public PackTextureInfo NearLightMap { get; set;}


		/// <summary>
		/// The near lightmap is the first argument and the far one the second.
		/// </summary>
		public LightmapInfo(PackTextureInfo nearLightMap, PackTextureInfo farLightMap)
		{
			this.FarLgihtMap = farLightMap;
			this.NearLightMap = nearLightMap;
		}
	}
}
