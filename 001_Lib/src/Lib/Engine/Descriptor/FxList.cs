/*
 * Loads a list of effect descriptors: each asset name in Root becomes a child load of name +
 * "/descriptor.txt". When an effect arrives, it is stored under its name. Each of its sprite
 * events registers a texture atlas once per atlas URL, shared by all effects of the list.
 */
namespace Lib.Engine.Descriptor
{
    using Lib.Core.Data;
    using Lib.Core.Process;
    using Lib.Core.Utils;
    using Lib.Engine.Graphics;
    using System;
    using System.Collections.Generic;

    public class FxList : Descr
    {
        public RootData Root;
        public Dictionary<string, FxObjectDescr> mObjectsDescrDictionary = new Dictionary<string, FxObjectDescr>();
        public Dictionary<string, GfxTextureAtlas> mTextureAtlases = new Dictionary<string, GfxTextureAtlas>();

        public override void Serialize(ISerializer serializer)
        {
            base.Serialize(serializer);
            this.Root.Serialize(serializer);
        }

        public override void AfterLoad(string parentUrl)
        {
            base.AfterLoad(parentUrl);
            for (int i = 0; i < this.Root.assets.Length; i++)
            {
                string name = this.Root.assets[i].Name;
                string url = name + "/descriptor.txt";
                // The asset name is bound to the callback, so the result is stored under the name
                // it was requested by, whatever order the loads finish in.
                Singleton<DescrManager>.Inst.LoadChild(parentUrl, url, Call<Descr>.Make<string>(this.OnFxDescrLoaded, name));
            }
        }

        private void LoadTextureAtlases(FxObjectDescr fxObjDescr)
        {
            int count = fxObjDescr.Events.Count;
            for (int i = 0; i < count; i++)
            {
                FxObjectEventDescrSprite sprite = fxObjDescr.Events[i] as FxObjectEventDescrSprite;
                if (sprite != null)
                {
                    string atlasUrl = sprite.AtlasUrl;
                    // The first sprite event naming an atlas URL decides how the atlas is fetched;
                    // later events with the same URL reuse that entry.
                    if (!this.mTextureAtlases.ContainsKey(atlasUrl))
                    {
                        GfxTextureAtlas textureAtlas = Singleton<Gfx>.Inst.GetTextureAtlas(atlasUrl, sprite);
                        this.mTextureAtlases.Add(atlasUrl, textureAtlas);
                    }
                }
            }
        }

        private void OnFxDescrLoaded(Descr d, string name)
        {
            FxObjectDescr fxObjDescr = d as FxObjectDescr;
            // The loaded descriptor must be an FxObjectDescr, and Dictionary.Add throws if two
            // assets share a name.
            DebugUtils.Assert(fxObjDescr != null, "fxObjDescr is null");
            this.mObjectsDescrDictionary.Add(name, fxObjDescr);
            this.LoadTextureAtlases(fxObjDescr);
        }

        public struct Asset : ISerializable
        {
            public string Name;
            public void Serialize(ISerializer serializer)
            {
                this.Name = serializer.SerializeString(this.Name);
            }
        }

        public struct RootData : ISerializable
        {
            public FxList.Asset[] assets;
            public void Serialize(ISerializer serializer)
            {
                this.assets = serializer.SerializeArrayOfStructs<FxList.Asset>(this.assets);
            }
        }
    }
}
