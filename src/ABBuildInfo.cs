/*
 * Tracks one package being filled with textures. Each added texture's name and path go into two
 * parallel lists, and its width times height is added to a running total. AddTexture reports the
 * package full once that total passes PackageSize.
 */
using System.Collections.Generic;
using UnityEngine;

namespace MultiLoader.Data
{
    public class ABBuildInfo
    {
        public static int PackageSize = 10 * 1024 * 1024;  //10MB
        public string ResourceId {get; set;}
        int CurrentSize;
        public List<string> TexturePaths {get; set;}
        public List<string> TextureNames {get; set;}
        public ABBuildInfo() 
        {
            // Each new instance gets a fresh GUID string as its id. The other constructor takes a
            // given id instead.
            ResourceId = System.Guid.NewGuid().ToString();
            CurrentSize = 0;
            TextureNames = new List<string>();
            TexturePaths = new List<string>();
        }

        public ABBuildInfo(string guid)
        {
            ResourceId = guid;
            CurrentSize = 0;
            TextureNames = new List<string>();
            TexturePaths = new List<string>();
        }

        /// <summary>
        /// Matches by name only, so two textures with the same name but different paths count as
        /// the same.
        /// </summary>
        public bool HaveTheSameTextureInPackage(string texName)
        {
            if(TextureNames.Contains(texName))
            {
                return true;
            }

            return false;
        }

        public bool AddTexture(Texture tex, string texturePath)
        {
            TextureNames.Add(tex.name);
            TexturePaths.Add(texturePath);
            // A 4096x4096 texture adds 16,777,216, which is above 10,485,760, so a single such
            // texture returns true. The texture is still recorded in the lists.
            return AddAndReturnIsFull(tex.width * tex.height);
        }

        bool AddAndReturnIsFull(int size)
        {
            CurrentSize += size;
            return CurrentSize > PackageSize;
        }



    }
}
