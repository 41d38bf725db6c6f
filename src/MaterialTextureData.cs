/*
 * Holds one material's texture entries, keyed by shader property name.
 */
using UnityEngine;
using System.Collections.Generic;

namespace MultiLoader.Data{
	[System.Serializable]
	public class MaterialTextureData
	{
		public string MaterialName { get; set;}
		
		/// <summary>
		/// The dictionary reference is set once in the constructor, but its contents can still
		/// change.
		/// </summary>
		public Dictionary<string, PackTextureInfo> TexDic { get; }

		public MaterialTextureData (string materialName)
		{
			this.MaterialName = materialName;
			this.TexDic = new  Dictionary<string, PackTextureInfo>();
		}

		public void AddTexture(string propName, PackTextureInfo packTextureInfo)
		{
			// A repeated property name only logs a warning. The new entry then replaces the old
			// one.
			if(TexDic.ContainsKey(propName))
			{
                UnityEngine.Debug.LogWarning("MaterialTextureData already have save property : " + MaterialName + "-" + propName);
			}

			TexDic[propName] = packTextureInfo;
		}
        

	}
}
