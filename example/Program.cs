/*
 * Drives each part of the VLResFactory data model once from Main and writes what comes back to the
 * console. It plans a texture bundle, maps material properties to packed textures, pairs
 * lightmaps, clones and sets LOD settings, and then hands hand-built load results to each callback
 * type. The bundle's ResourceId runs through the later steps, as the resource id of material
 * entries and as the guid in load results. The steps must run in this order because later ones
 * read the bundle and the textures and paths arrays built first.
 */
using System;
using UnityEngine;
using VLResFactory;

namespace MultiLoader.Data.Example
{
    /// <summary>
    /// Runs each job of the library once and prints what comes back.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            // 1. Plan a bundle; the last texture repeats "rock" under another path.
            var bundle = new ABBuildInfo();
            Console.WriteLine("Bundle " + bundle.ResourceId);
            // The textures and paths arrays are parallel: index i of one goes with index i of the
            // other, so both must keep the same length and order for the loop below.
            Texture2D[] textures = { new Texture2D(2048, 2048) { name = "rock" }, new Texture2D(1024, 1024) { name = "grass" },
                new Texture2D(2048, 1024) { name = "sky" }, new Texture2D(2048, 2048) { name = "rock" } };
            string[] paths = { "Textures/rock.png", "Textures/grass.png", "Textures/sky.png", "Textures/Old/rock.png" };
            for (int i = 0; i < textures.Length; i++)
            {
                // AddTexture records the texture's name and path and returns whether the bundle is
                // full. In the tests, two 2048x2048 textures return false and a third returns
                // true.
                bool full = bundle.AddTexture(textures[i], paths[i]);
                Console.WriteLine("  add " + paths[i] + " (" + textures[i].width + "x" + textures[i].height + "): full = " + full);
            }
            // Lookup matches texture names, not paths, so "rock" is found through either rock
            // entry, while "water" was never added.
            Console.WriteLine("  has rock: " + bundle.HaveTheSameTextureInPackage("rock") + ", has water: " + bundle.HaveTheSameTextureInPackage("water"));

            // 2. Map material properties to packed textures; the repeated property logs a warning.
            var material = new MaterialTextureData("Wall");
            material.AddTexture("_MainTex", new PackTextureInfo(bundle.ResourceId, "rock", paths[0]));
            material.AddTexture("_BumpMap", new PackTextureInfo(bundle.ResourceId, "grass", paths[1]));
            // Repeating _MainTex writes a warning naming Wall-_MainTex to standard error through
            // Debug.LogWarning, and the sky entry replaces rock. The loop below therefore prints
            // two properties.
            material.AddTexture("_MainTex", new PackTextureInfo(bundle.ResourceId, "sky", paths[2]));
            foreach (var entry in material.TexDic)
            {
                Console.WriteLine("Material " + material.MaterialName + "." + entry.Key + " -> " + Describe(entry.Value));
            }

            // 3. Pair lightmaps and record a texture's sizes.
            var lightmap = new LightmapInfo(new PackTextureInfo("lightmaps", "near", "Lightmaps/near.exr"),
                new PackTextureInfo("lightmaps", "far", "Lightmaps/far.exr"));
            Console.WriteLine("Lightmap near: " + Describe(lightmap.NearLightMap) + "; far: " + Describe(lightmap.FarLgihtMap));
            var textureData = new TextureData(lightmap.NearLightMap, 2048, 1024);
            Console.WriteLine("TextureData " + Describe(textureData.packTextureInfo) + ": import max size " + textureData.ImportMaxSize + ", size " + textureData.TexSize);

            // 4. Clone, compare and set LOD settings.
            var lod = new LODInfo(LODDevide.LodDevide_4, TextureSize.s128);
            LODInfo clone = lod.Clone();
            // The == operator compares Devide and MiniTexSize rather than references, so a fresh
            // clone prints True here while ReferenceEquals prints False.
            Console.WriteLine("LOD clone == original: " + (clone == lod) + ", same object: " + ReferenceEquals(clone, lod));
            clone.Devide = LODDevide.LodDevide_8;
            Console.WriteLine("LOD after changing the clone, clone != original: " + (clone != lod));
            // Set copies both settings from the clone, so the pair is equal again, and the line
            // prints devide 8 and min texture size 128.
            lod.Set(clone);
            Console.WriteLine("LOD after Set, clone == original: " + (clone == lod) + "; devide " + LODDevideCtrl.ToInt(lod.Devide)
                + ", min texture size " + TextureSizeCtrl.ToInt(lod.MiniTexSize));

            // 5. Report load results to callbacks.
            LoadTextureComplete onTexture = data => Console.WriteLine("LoadTextureComplete: " + data.guid + ", finished " + data.bLoadFinish
                + ", error " + data.bError + ", lod " + data.lod + ", " + data.loadObject.name + " " + data.loadObject.width + "x" + data.loadObject.height);
            var loaded = new TextureLoaderData();
            loaded.guid = bundle.ResourceId;
            loaded.bLoadFinish = true;
            // This replaces the default loaded texture with the first planned one, so the callback
            // prints rock 2048x2048.
            loaded.loadObject = textures[0];
            onTexture(loaded);

            LoadTextureListComplete onList = data => Console.WriteLine("LoadTextureListComplete: " + string.Join(", ", data.guids)
                + ", finished " + data.bLoadFinish + ", " + data.loadObjects.Count + " textures");
            var list = new TextureListLoaderData();
            list.guids.Add(bundle.ResourceId);
            list.loadObjects.AddRange(textures);
            list.bLoadFinish = true;
            onList(list);

            TextureUpdateComplete onUpdate = result => Console.WriteLine("TextureUpdateComplete: error " + result.bError
                + " (" + result.errorMsg + "), depends on " + string.Join(", ", result.DependResourceIDs));
            var update = new TextureUpdateResult();
            update.bError = true;
            update.errorMsg = "bundle not found";
            update.DependResourceIDs.Add(bundle.ResourceId);
            onUpdate(update);

            // GetType().FullName reports the runtime type, here VLResFactory.ResLoaderData.
            LoadComplete onLoad = data => Console.WriteLine("LoadComplete: " + data.GetType().FullName);
            onLoad(new ResLoaderData());
        }

        /// <summary>
        /// Formats a packed texture as name, path and resource id, for every console line that
        /// shows a PackTextureInfo.
        /// </summary>
        static string Describe(PackTextureInfo info)
        {
            return info.TextureName + " at " + info.TexturePath + " in " + info.ResourceId;
        }
    }
}
