/*
 * Checks the library's jobs with xUnit, one fact per job: bundle planning, LOD conversion and
 * settings, material texture maps, lightmap pairing, and the start state of load results passed to
 * callbacks. Each fact builds its own objects, so the facts share no state and can run in any
 * order. The one fact that redirects Console.Error restores it in a finally block. The assertions
 * pin down rules the example relies on, such as name-based lookup in a bundle and the last entry
 * winning on a repeated material property.
 */
using System;
using System.IO;
using UnityEngine;
using VLResFactory;
using Xunit;

namespace MultiLoader.Data.Tests
{
    /// <summary>
    /// One test a job of the library, with the rules each job rests on.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void PlanBundle_RecordsEveryTextureAndReportsFullPastPackageSize()
        {
            var bundle = new ABBuildInfo("bundle-1");
            Assert.Equal("bundle-1", bundle.ResourceId);
            Assert.False(bundle.AddTexture(new Texture2D(2048, 2048) { name = "rock" }, "a/rock.png"));
            Assert.False(bundle.AddTexture(new Texture2D(2048, 2048) { name = "sand" }, "a/sand.png"));
            // Two 2048x2048 textures do not fill the bundle, but a third does, so the limit lies
            // above two such textures and at or below three.
            Assert.True(bundle.AddTexture(new Texture2D(2048, 2048) { name = "moss" }, "a/moss.png"));
            Assert.Equal(new[] { "rock", "sand", "moss" }, bundle.TextureNames);
            Assert.Equal(new[] { "a/rock.png", "a/sand.png", "a/moss.png" }, bundle.TexturePaths);
            Assert.True(bundle.HaveTheSameTextureInPackage("sand"));
            // Passing a path returns false, which shows that lookup compares texture names only.
            Assert.False(bundle.HaveTheSameTextureInPackage("a/sand.png"));
        }

        [Fact]
        public void PlanBundle_EachNewBundleGetsItsOwnGuid()
        {
            string id = new ABBuildInfo().ResourceId;
            // Guid.Parse throws on text that is not a GUID, which fails the test, so this line is
            // itself the check.
            Guid.Parse(id);
            Assert.NotEqual(id, new ABBuildInfo().ResourceId);
        }

        [Fact]
        public void ToInt_ConvertsLodStepsAndTextureSizes()
        {
            Assert.Equal(new[] { 1, 2, 4, 8, 16 }, new[] { LODDevideCtrl.ToInt(LODDevide.LodDevide_1),
                LODDevideCtrl.ToInt(LODDevide.LodDevide_2), LODDevideCtrl.ToInt(LODDevide.LodDevide_4),
                LODDevideCtrl.ToInt(LODDevide.LodDevide_8), LODDevideCtrl.ToInt(LODDevide.LodDevide_16) });
            Assert.Equal(new[] { 16, 32, 64, 128, 256 }, new[] { TextureSizeCtrl.ToInt(TextureSize.s16),
                TextureSizeCtrl.ToInt(TextureSize.s32), TextureSizeCtrl.ToInt(TextureSize.s64),
                TextureSizeCtrl.ToInt(TextureSize.s128), TextureSizeCtrl.ToInt(TextureSize.s256) });
        }

        [Fact]
        public void LODInfo_ClonesComparesAndSets()
        {
            var info = new LODInfo();
            // A default LODInfo starts with MiniTexSize s64.
            Assert.Equal(TextureSize.s64, info.MiniTexSize);
            LODInfo clone = info.Clone();
            Assert.NotSame(info, clone);
            Assert.True(info == clone);
            clone.Devide = LODDevide.LodDevide_4;
            Assert.True(info != clone);
            // These differ only in minimum texture size and still compare unequal, so equality
            // covers both fields.
            Assert.True(new LODInfo(LODDevide.LodDevide_1, TextureSize.s16) != new LODInfo(LODDevide.LodDevide_1, TextureSize.s32));
            info.Set(new LODInfo(LODDevide.LodDevide_8, TextureSize.s256));
            Assert.Equal(LODDevide.LodDevide_8, info.Devide);
            Assert.Equal(TextureSize.s256, info.MiniTexSize);

            LODInfo none = null;
            Assert.True(none == null);
            // Comparing null with an instance gives false rather than throwing, so the operators
            // handle a null on either side.
            Assert.False(none == info);
            Assert.True(info != none);
        }

        [Fact]
        public void MaterialTextureData_RepeatedPropertyWarnsAndReplaces()
        {
            var material = new MaterialTextureData("Wall");
            var normal = new PackTextureInfo("r1", "bump", "t/bump.png");
            var second = new PackTextureInfo("r2", "stone", "t/stone.png");
            TextWriter stderr = Console.Error;
            var log = new StringWriter();
            // The repeated-property warning goes to Console.Error, so the error stream is swapped
            // for a StringWriter to capture it.
            Console.SetError(log);
            try
            {
                material.AddTexture("_MainTex", new PackTextureInfo("r1", "brick", "t/brick.png"));
                material.AddTexture("_BumpMap", normal);
                // Two distinct properties produce no warning.
                Assert.Equal("", log.ToString());
                material.AddTexture("_MainTex", second);
            }
            finally
            {
                // Restoring the error stream in finally keeps output from later tests going to the
                // real stream even when an assertion above throws.
                Console.SetError(stderr);
            }
            Assert.Contains("Wall-_MainTex", log.ToString());
            Assert.Equal(2, material.TexDic.Count);
            // The later PackTextureInfo replaces the earlier one under the same key, and the entry
            // count stays at two.
            Assert.Same(second, material.TexDic["_MainTex"]);
            Assert.Same(normal, material.TexDic["_BumpMap"]);
        }

        [Fact]
        public void LightmapInfo_TakesNearFirstAndFarSecond()
        {
            var near = new PackTextureInfo("l", "near", "l/near.exr");
            var far = new PackTextureInfo("l", "far", "l/far.exr");
            var lightmap = new LightmapInfo(near, far);
            Assert.Same(near, lightmap.NearLightMap);
            Assert.Same(far, lightmap.FarLgihtMap);
        }

        [Fact]
        public void Callbacks_ReceiveLoadResultsInTheirStartState()
        {
            TextureLoaderData texture = null;
            LoadTextureComplete onTexture = data => texture = data;
            onTexture(new TextureLoaderData());
            Assert.False(texture.bLoadFinish || texture.bError);
            Assert.Equal(LODValue.L0, texture.lod);
            // A new TextureLoaderData already holds a 2x2 texture rather than null, so callbacks
            // can read its size without a null check.
            Assert.Equal(2, texture.loadObject.width);
            Assert.Equal(2, texture.loadObject.height);

            TextureListLoaderData list = null;
            LoadTextureListComplete onList = data => list = data;
            onList(new TextureListLoaderData());
            Assert.Empty(list.guids);
            Assert.Empty(list.loadObjects);

            TextureUpdateResult update = null;
            TextureUpdateComplete onUpdate = result => update = result;
            onUpdate(new TextureUpdateResult());
            Assert.False(update.bError);
            // A new TextureUpdateResult starts with no error and an empty, non-null dependency
            // list.
            Assert.Empty(update.DependResourceIDs);

            var res = new ResLoaderData();
            ResLoaderData received = null;
            LoadComplete onLoad = data => received = data;
            onLoad(res);
            Assert.Same(res, received);
        }
    }
}
