/*
 * Records a texture's name and asset path together with the package id it belongs to.
 */
namespace MultiLoader.Data
{
	public class PackTextureInfo
	{
		public string ResourceId { get; set;}
		public string TextureName { get; set;}
		public string TexturePath { get; set;}

		public PackTextureInfo(string resourceId, string textureName, string texturePath)
		{
			this.ResourceId = resourceId;
			this.TextureName = textureName;
			this.TexturePath = texturePath;
		}
	}
}
