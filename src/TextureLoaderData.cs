/*
 * Defines result records and callback types for loading one texture or a list of textures. Each
 * record carries error and finish flags, an LOD value, ids, an error message and the loaded
 * Texture2D objects. All of these start from defaults set in the constructors.
 */
using System.Collections.Generic;
using UnityEngine;
using VLResFactory;


namespace MultiLoader.Data
{
    public delegate void LoadTextureComplete(TextureLoaderData data);
    public delegate void LoadTextureListComplete(TextureListLoaderData data);

    public class TextureLoaderData
    {
        /// <summary>
        /// Both flags start false, and errorMsg starts as an empty string.
        /// </summary>
        public bool bError;
        public bool bLoadFinish;

        public LODValue lod;
        public string guid;
        public string errorMsg;

        public Texture2D loadObject;
        public TextureLoaderData() 
        {
            bError = false;
            bLoadFinish = false;
            lod = LODValue.L0;
            guid = "";
            errorMsg = "";
            // A new 2x2 Texture2D is created so that loadObject is non-null even before any load
            // result is stored.
            loadObject = new Texture2D(2, 2);
        }
    }

    public class TextureListLoaderData
    {
        public bool bError;
        public bool bLoadFinish;

        public LODValue lod;
        public List<string> guids;
        public string errorMsg;

        public List<Texture2D> loadObjects;
        public TextureListLoaderData() 
        {
            bError = false;
            bLoadFinish = false;
            lod = LODValue.L0;
            guids = new List<string>();
            errorMsg = "";
            // The id list and the texture list both start empty. Nothing here ties their lengths
            // or order together.
            loadObjects = new List<Texture2D>();
        }
    }
}
