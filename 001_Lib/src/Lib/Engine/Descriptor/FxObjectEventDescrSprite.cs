/*
 * Sprite event descriptor: a grid of animation frames cut from one atlas sprite and drawn into one
 * or two viewports, with optional random offset, scale, rotation and lifetime. After the data is
 * read, InitSpriteAtlasInstance resolves the viewports and atlas instances, builds the frame UV
 * table and turns the authored ranges into runtime ranges and flags. Reset clears those derived
 * flags and runtime references, and the AnimType setter sets the play-mode bit from a text.
 */
#region Using directives

using System;
using Lib.Core.Converter;
using Lib.Core.Data;
using Lib.Core.Math;
using Lib.Core.Process;
using Lib.Core.Utils;
using Lib.Engine.Graphics;
using Lib.Engine.Graphics.Fx;
using Newtonsoft.Json;
using UnityEngine;

#endregion // Using directives

namespace Lib.Engine.Descriptor
{
    public class FxObjectEventDescrSprite : FxObjectEventDescr
    {
        #region Flag enum

        [Flags]
        public enum Flag
        {
            None = 0,
            Once             = 1 << 0, // Anim types
            OnceStay         = 1 << 1,
            Loop             = 1 << 2,

            RandomOffset     = 1 << 3,
            RandomScale      = 1 << 4,
            RandomRotation   = 1 << 5,

            RandomLifeTime   = 1 << 6,
            ShieldEffect     = 1 << 7, //internal use

            /// <summary>
            /// These are the bits that InitSpriteAtlasInstance sets from the data; Reset clears
            /// only these, so the anim-type bits survive a reset.
            /// </summary>
            FlagsToClearOnReset = RandomOffset |
                                  RandomScale |
                                  RandomRotation |
                                  RandomLifeTime |
                                  ShieldEffect,
        }

        #endregion // Flag enum

        #region Variables

        public Flag                     Flags;
        public float                    OffsetX;
        public float                    OffsetY;

        public float                    OffsetRangeX;
        public float                    OffsetRangeY;
        /// <summary>
        /// InitSpriteAtlasInstance fills these: each half field gets the authored range and the
        /// full field is doubled, e.g. an authored OffsetRangeX of 3 gives a half of 3 and a full
        /// range of 6.
        /// </summary>
        public float                    OffsetRangeHalfX;
        public float                    OffsetRangeHalfY;

        [JsonProperty(PropertyName = "ScaleRangeStart"), JsonConverter(typeof(FloatConverter))] 
        public float                    ScaleRangeStart = 1.0f;
        [JsonConverter(typeof(FloatConverter)), JsonProperty(PropertyName = "ScaleRange")] 
        public float                    ScaleRange = 1.0f;

        [JsonProperty(PropertyName = "RotationRange"), JsonConverter(typeof(FloatConverter))] 
        public float                    RotationRange;
        /// <summary>
        /// After init, RotationRangeHalf holds the absolute authored angle, converted to radians
        /// when it is above 1, and RotationRange holds twice that.
        /// </summary>
        public float                    RotationRangeHalf;

        public int                      GridX = 1;
        public int                      GridY = 1;
        public float                    AnimSpeed = 1.0f;
        public float                    LifeTime = 1.0f;
        public float                    LifeTimeRange;

        public bool                     Mirrored;

        /// <summary>
        /// Frame rectangles as (u min, v min, u max, v max), rebuilt by InitSpriteAtlasInstance.
        /// </summary>
        public Vector4[]                UVs;
        public FxObjectDescr.FxObjectKeyframe[]  Keyframes;

        [JsonProperty, JsonConverter(typeof(BoolConverter))] 
        public bool                     OffsetUVs = true;

        [JsonProperty(PropertyName = "Viewport")]
        public String                   ViewportName;
        /// <summary>
        /// Runtime references are kept out of JSON; InitSpriteAtlasInstance sets them and Reset
        /// sets them to null.
        /// </summary>
        [JsonIgnore]
        public GfxViewport              Viewport;
        [JsonProperty(PropertyName = "Viewport1")]
        public String                   ViewportName1;
        [JsonIgnore]
        public GfxViewport              Viewport1;

        [JsonIgnore]
        public FxSpriteAtlasInstance    SpriteAtlasInstance;
        [JsonIgnore]
        public FxSpriteAtlasInstance    SpriteAtlasInstance1;

        #endregion // Variables

        #region Members

        public FxObjectEventDescrSprite() { }

        #endregion // Members

        #region Serializable members

        /// <summary>
        /// The call order here is the stored binary layout, and the runtime viewport and atlas
        /// references are not part of it.
        /// </summary>
        override public void Serialize(ISerializer serializer)
        {
            base.Serialize(serializer);
            Flags = (Flag)serializer.SerializeInt((int)Flags);
            OffsetX = serializer.SerializeFloat(OffsetX);
            OffsetY = serializer.SerializeFloat(OffsetY);

            OffsetRangeX = serializer.SerializeFloat(OffsetRangeX);
            OffsetRangeY = serializer.SerializeFloat(OffsetRangeY);
            OffsetRangeHalfX = serializer.SerializeFloat(OffsetRangeHalfX);
            OffsetRangeHalfY = serializer.SerializeFloat(OffsetRangeHalfY);

            ScaleRangeStart = serializer.SerializeFloat(ScaleRangeStart);
            ScaleRange = serializer.SerializeFloat(ScaleRange);

            RotationRange = serializer.SerializeFloat(RotationRange);
            RotationRangeHalf = serializer.SerializeFloat(RotationRangeHalf);

            GridX = serializer.SerializeInt(GridX);
            GridY = serializer.SerializeInt(GridY);
            AnimSpeed = serializer.SerializeFloat(AnimSpeed);
            LifeTime = serializer.SerializeFloat(LifeTime);
            LifeTimeRange = serializer.SerializeFloat(LifeTimeRange);
            Mirrored = serializer.SerializeBool(Mirrored);

            UVs = serializer.SerializeArrayOfVector4(UVs);
            Keyframes = serializer.SerializeArrayOfClasses<FxObjectDescr.FxObjectKeyframe>(Keyframes);

            ViewportName = serializer.SerializeString(ViewportName);
            ViewportName1 = serializer.SerializeString(ViewportName1);

            OffsetUVs = serializer.SerializeBool(OffsetUVs);
        }
        #endregion // Serializable members

        #region Flags and sub-types

        public override void Reset()
        {
            base.Reset();
            // Only the derived bits are dropped; the Once, OnceStay and Loop bits set through
            // AnimType stay.
            Flags &= ~Flag.FlagsToClearOnReset;
            SpriteAtlasInstance = null;
            Viewport = null;
            SpriteAtlasInstance1 = null;
            Viewport1 = null;
        }

        public override void AfterLoad(String parentUrl)
        {
            base.AfterLoad(parentUrl);

        }

        public void InitSpriteAtlasInstance()
        {
            var atlasTexture = Singleton<Gfx>.Inst.FxManager.GetAtlas(this.AtlasUrl);
            atlasTexture.Reload();
            Viewport = Singleton<Gfx>.Inst.GetViewport(ViewportName);
            // A viewport name containing "add" selects additive blending and any other name
            // selects normal blending; ViewportName must not be null here, or IndexOf throws.
            SpriteAtlasInstance = Viewport.GetFxSpriteAtlasInstance(AtlasUrl, atlasTexture, ViewportName.IndexOf("add") >= 0 ? Gfx.AlphaBlend.Additive : Gfx.AlphaBlend.Blend);

            // Without a second viewport name, the second viewport and atlas instance simply alias
            // the first pair.
            if (ViewportName1 != null && ViewportName1 != String.Empty)
            {
                Viewport1 = Singleton<Gfx>.Inst.GetViewport(ViewportName1);
                SpriteAtlasInstance1 = Viewport1.GetFxSpriteAtlasInstance(AtlasUrl, atlasTexture, ViewportName1.IndexOf("add") >= 0 ? Gfx.AlphaBlend.Additive : Gfx.AlphaBlend.Blend);
            }
            else
            {
                Viewport1 = Viewport;
                SpriteAtlasInstance1 = this.SpriteAtlasInstance;
            }

            if (ViewportName.IndexOf("shield") >= 0)
            {
                //TURN ON FLAG_SHIELD_EFFECT
                //we have to do this in this method because AtlasUrl might not be initialized at the time Viewport name is set
                Flags |= Flag.ShieldEffect;
            }

            var textureInfo = atlasTexture.GetInfo(AtlasKey, false);
            // Only the first sprite of the atlas entry is used, and its UV box is cut into GridX
            // by GridY cells.
            var spriteInfo = textureInfo.GetInfo(0);

            // Example: Umin 0.2, Umax 0.6 and GridX 4 give a uWidth of 0.1, so cell x = 1 spans u
            // 0.3 to 0.4.
            float uWidth = (spriteInfo.Umax - spriteInfo.Umin) / (float)this.GridX;
            float vHeight = (spriteInfo.Vmax - spriteInfo.Vmin) / (float)this.GridY;

            // When Mirrored, numUvs counts the frames twice: the normal run, then the mirrored one.
            int numUvs = this.GridX * this.GridY * (this.Mirrored ? 2 : 1);
            this.UVs = new Vector4[numUvs];
            int index = 0;
            // Cells are stored row by row, so index = y * GridX + x.
            for (int y = 0; y < this.GridY; ++y)
            {
                for (int x = 0; x < this.GridX; ++x, ++index)
                {
                    Vector4 uv = new Vector4(spriteInfo.Umin + x * uWidth, spriteInfo.Vmin + y * vHeight, spriteInfo.Umin + (x + 1) * uWidth, spriteInfo.Vmin + (y + 1) * vHeight);

                    // Each coordinate is clamped into [1e-6, 0.99999], so no UV lands exactly on 0
                    // or 1.
                    uv.x = MathUtils.Clamp(uv.x, 1e-6f,0.99999f);
                    uv.y = MathUtils.Clamp(uv.y, 1e-6f,0.99999f);
                    uv.z = MathUtils.Clamp(uv.z, 1e-6f,0.99999f);
                    uv.w = MathUtils.Clamp(uv.w, 1e-6f,0.99999f);

                    this.UVs[index] = uv;
                }
            }

            // The mirrored run fills slots max to 2*max-1 in reverse frame order, each with u min
            // and u max swapped to flip it horizontally; e.g. with 3 frames, slot 3 holds frame 2
            // flipped and slot 5 holds frame 0 flipped.
            if (this.Mirrored)
            {
                var max = GridX * GridY;
                Vector4 uvmir;
                int mirrorIndex = max;
                for (int i = max - 1; i >= 0; --i)
                {
                    uvmir = UVs[i];
                    UVs[mirrorIndex] = new Vector4(uvmir.z, uvmir.y, uvmir.x, uvmir.w);
                    ++mirrorIndex;
                }
            }

            // For a play-once animation with more than one frame, lifetime becomes the frame count
            // divided by speed, e.g. 8 frames at AnimSpeed 4 give 2; when Mirrored is set, the
            // doubled count is used.
            if ((this.Flags & FxObjectEventDescrSprite.Flag.Once) != 0 && UVs.Length > 1)
            {
                //make sure to play the whole thing
                this.LifeTime = (UVs.Length)  / AnimSpeed;
            }

            // Random scale turns on only when the range end exceeds the start by more than 0.05,
            // and ScaleRange then holds the span, e.g. a start of 1 and an end of 1.5 leave
            // ScaleRange at 0.5.
            if (ScaleRange - ScaleRangeStart > 0.05f)
            {
                Flags |= Flag.RandomScale;
                ScaleRange -= ScaleRangeStart;
            }
            if (LifeTimeRange > 0.05f)
            {
                Flags |= Flag.RandomLifeTime;
            }

            // The authored offset range is treated as a half range and doubled; a half above 0.01
            // on either axis turns on random offset.
            OffsetRangeHalfX = OffsetRangeX;
            OffsetRangeX = OffsetRangeHalfX * 2.0f;

            if (OffsetRangeHalfX > 0.01f)
            {
                Flags |= Flag.RandomOffset;
            }

            OffsetRangeHalfY = OffsetRangeY;
            OffsetRangeY = OffsetRangeHalfY * 2.0f;

            if (OffsetRangeHalfY > 0.01f)
            {
                Flags |= Flag.RandomOffset;
            }

            // Only angles above 1 in magnitude enable random rotation: e.g. -30 gives a half range
            // of MathUtils.ToRadians(30) and a full range of twice that. At 1 or less,
            // RotationRange stays as authored.
            RotationRangeHalf = Math.Abs(RotationRange);
            if (RotationRangeHalf > 1.0f)
            {
                Flags |= Flag.RandomRotation;
                RotationRangeHalf = MathUtils.ToRadians(RotationRangeHalf);
                RotationRange = RotationRangeHalf *2.0f;
            }
        }

        /// <summary>
        /// The setter only adds a bit and never clears another anim-type bit; "loop" is checked
        /// before "oncestay", and any other text means Once.
        /// </summary>
        public String AnimType 
        {
            set
            {
                if (value.IndexOf("loop") >= 0)
                {
                    Flags |= Flag.Loop;
                }
                else if (value.IndexOf("oncestay") >= 0)
                {
                    Flags |= Flag.OnceStay;
                }
                else
                {
                    Flags |= Flag.Once;
                }
            }
        }

        #endregion
    }
}
