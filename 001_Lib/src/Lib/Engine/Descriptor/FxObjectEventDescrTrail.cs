/*
 * Trail event descriptor with a width, a fade-in speed and one or two viewports whose atlas
 * instances are resolved at runtime. InitTrailAtlasInstance looks up the viewports and trail atlas
 * instances, then packs the sprite's UV bounds into two vectors; Reset drops part of that runtime
 * state.
 */
using System;
using Lib.Core.Data;
using Lib.Core.Utils;
using Lib.Engine.Graphics;
using Lib.Engine.Graphics.Fx;
using Newtonsoft.Json;
using UnityEngine;

namespace Lib.Engine.Descriptor
{
    public class FxObjectEventDescrTrail : FxObjectEventDescr
    {
        public float Width = 1.0f;
        public float FadeInTimeSpeed = 1000.0f; //esentially no fade in

        [JsonProperty(PropertyName="Viewport")]
        public String ViewportName;
        [JsonIgnore]
        public GfxViewport Viewport;
        [JsonProperty(PropertyName="Viewport1")]
        public String ViewportName1;
        [JsonIgnore]
        public GfxViewport Viewport1;

        [JsonIgnore]
        public FxTrailAtlasInstance TrailAtlasInstance;
        [JsonIgnore]
        public FxTrailAtlasInstance TrailAtlasInstance1;
        [JsonIgnore]
        public Vector4 UVDataLeft;
        [JsonIgnore]
        public Vector4 UVDataRight;

        public FxObjectEventDescrTrail() { }

        /// <summary>
        /// Only ViewportName, Width and FadeInTimeSpeed go through the binary serializer, in that
        /// order after the base fields.
        /// </summary>
        override public void Serialize(ISerializer serializer)
        {
            base.Serialize(serializer);
            ViewportName = serializer.SerializeString(ViewportName);
            Width = serializer.SerializeFloat(Width);
            FadeInTimeSpeed  = serializer.SerializeFloat(FadeInTimeSpeed);
        }

        public void InitTrailAtlasInstance()
        {
            var atlasTexture = Singleton<Gfx>.Inst.FxManager.GetAtlas(this.AtlasUrl);
            atlasTexture.Reload();
            Viewport = Singleton<Gfx>.Inst.GetViewport(ViewportName);
            // Blending follows the same rule as for sprites: a viewport name containing "add"
            // means additive, and any other name means normal blend.
            TrailAtlasInstance = Viewport.GetFxTrailAtlasInstance(AtlasUrl, atlasTexture, ViewportName.IndexOf("add") >= 0 ? Gfx.AlphaBlend.Additive : Gfx.AlphaBlend.Blend);

            // With no second viewport name, the second viewport and trail instance alias the first
            // pair.
            if (ViewportName1 != null && ViewportName1 != String.Empty)
            {
                Viewport1 = Singleton<Gfx>.Inst.GetViewport(ViewportName1);
                TrailAtlasInstance1 = Viewport1.GetFxTrailAtlasInstance(AtlasUrl, atlasTexture, ViewportName1.IndexOf("add") >= 0 ? Gfx.AlphaBlend.Additive : Gfx.AlphaBlend.Blend);
            }
            else
            {
                Viewport1 = Viewport;
                TrailAtlasInstance1 = TrailAtlasInstance;
            }

            // Sprite info is read from the texture atlas of the created trail instance, not from
            // the atlas fetched at the start of this method.
            var textureInfo = TrailAtlasInstance.TextureAtlas.GetInfo(this.AtlasKey, false);
            var spriteInfo = textureInfo.GetInfo(0);

            // The left vector holds v min and the right vector holds v max, each followed by the
            // sprite's u min and u max and a constant 1.5.
            UVDataLeft = new Vector4(spriteInfo.Vmin, spriteInfo.Umin, spriteInfo.Umax, 1.5f); 
            UVDataRight = new Vector4(spriteInfo.Vmax, spriteInfo.Umin, spriteInfo.Umax, 1.5f); 
        }

        public override void Reset()
        {
            base.Reset();
            // Only the first trail instance and the first viewport are cleared here.
            TrailAtlasInstance = null;
            Viewport = null;
        }
    }
}
