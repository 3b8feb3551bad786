/*
 * Describes a texture atlas: its pixel size, its texture URL, and named frames whose sprite
 * entries hold UV bounds and hotspots. After loading, Evaluate turns the UV bounds into pixel
 * widths and heights once. LoadTextures then requests the texture: a small mip version first when
 * the full file is not on disk, and the full one as well. The load callbacks share
 * mCurrentTextureUrl, mLoadStarted and mUnload to decide which texture is kept, so a late mip
 * never replaces a full texture. Unload frees the texture on low-memory devices, and reading
 * Texture starts a reload when nothing is held or pending.
 */
namespace Lib.Engine.Descriptor
{
    using Lib.Core;
    using Lib.Core.Converter;
    using Lib.Core.Data;
    using Lib.Core.Math;
    using Lib.Core.Process;
    using Lib.Core.Utils;
    using Lib.Engine.Graphics;
    using Newtonsoft.Json;
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using UnityEngine;

    public class AtlasDescr : Descr
    {
        public Size Size;
        public string Url;
        public Frame[] Frames;
        /// <summary>
        /// Mip URL derived from the original Url in AfterLoad; it is only set while the application
        /// is playing.
        /// </summary>
        private string mMipUrl;
        private string mParentUrl;
        private bool mLoadMips = true;
        /// <summary>
        /// URL under which the held texture was loaded, used to release it. Null means nothing is
        /// held, which lets ReloadTextures start a new load.
        /// </summary>
        private string mCurrentTextureUrl;
        private TextureDescr mTextureDescr;
        /// <summary>
        /// True from the moment a load is requested until the first callback runs. If the mip
        /// arrives first, this is cleared while the full texture is still pending.
        /// </summary>
        private bool mLoadStarted;
        /// <summary>
        /// Set by Unload so that callbacks arriving afterwards drop their texture instead of
        /// keeping it.
        /// </summary>
        private bool mUnload;
        protected bool mProcessed;

        public Texture Texture
        {
            get
            {
                // Each read may start a reload. Until a callback fills mTextureDescr, the result
                // is null or the texture held before.
                this.ReloadTextures();
                if (this.mTextureDescr != null)
                {
                    return this.mTextureDescr.Texture;
                }
                return null;
            }
        }

        public override void Serialize(ISerializer serializer)
        {
            base.Serialize(serializer);
            this.Size.Serialize(serializer);
            this.Url = serializer.SerializeString(this.Url);
            this.Frames = serializer.SerializeArrayOfStructs<Frame>(this.Frames);
        }

        public void Evaluate()
        {
            // The flag makes the pixel sizes get computed once; later calls return at once.
            if (!this.mProcessed)
            {
                this.mProcessed = true;
                for (int i = 0; i < this.Frames.Length; i++)
                {
                    this.Frames[i].Evaluate(this.Size.Width, this.Size.Height);
                }
            }
        }

        public override void AfterLoad(string parentUrl)
        {
            this.Evaluate();
            base.AfterLoad(parentUrl);
            if (Application.isPlaying)
            {
                // The mip URL is taken from Url before Url may be replaced by its mid-level form
                // just below, so the order of these two steps matters.
                this.mMipUrl = Singleton<DataManager>.Inst.GetMipUrl(this.Url);
                if (Singleton<DataManager>.Inst.LoadMidLevelTextures)
                {
                    this.Url = Singleton<DataManager>.Inst.GetMidLevelTextureUrl(this.Url);
                }
            }
            this.LoadTextures(parentUrl);
        }

        private void LoadTextures(string parentUrl)
        {
            this.mUnload = false;
            this.mLoadStarted = true;
            // When the full file is already on disk, only it is loaded as a child. Otherwise the
            // mip is loaded as a child of the parent descriptor and the full texture separately,
            // and the callbacks decide which one stays.
            if (this.mLoadMips && (!Singleton<DataManager>.Inst.IsFileOnDisk(this.Url)))
            {
                Singleton<DescrManager>.Inst.LoadChild(parentUrl, this.mMipUrl, Call<Descr>.Make(this.OnAtlasTextureLoadedMip));
                Singleton<DescrManager>.Inst.Load(this.Url, Call<Descr>.Make(this.OnAtlasTextureLoaded));
            }
            else
            {
                Singleton<DescrManager>.Inst.LoadChild(parentUrl, this.Url, Call<Descr>.Make(this.OnAtlasTextureLoaded));
            }
        }

        public void ReloadTextures()
        {
            this.mUnload = false;
            // A reload starts only when no texture is held and no load is pending. mUnload is
            // cleared either way, so a pending callback keeps its result.
            if (string.IsNullOrEmpty(this.mCurrentTextureUrl) && !this.mLoadStarted)
            {
                this.mLoadStarted = true;
                if (this.mLoadMips && (!Singleton<DataManager>.Inst.IsFileOnDisk(this.Url)))
                {
                    // Unlike LoadTextures, this path loads raw objects through DataManager, and
                    // its callbacks write into the existing mTextureDescr.
                    Singleton<DataManager>.Inst.Load(this.mMipUrl, Call<object>.Make(this.OnAtlasTextureLoadedMipReload), null);
                }
                Singleton<DataManager>.Inst.Load(this.Url, Call<object>.Make(this.OnAtlasTextureLoadedReload), null);
            }
        }

        public void Unload()
        {
            // Only low-memory devices release the texture; elsewhere the call does nothing and the
            // texture stays loaded.
            if (Singleton<Gfx>.Inst.QualitySettings.IsLowMemoryDevice())
            {
                this.UnloadCurrentTexture();
                this.mUnload = true;
            }
        }

        private bool IsTextureLoaded()
        {
            return ((this.mTextureDescr != null) && (this.mTextureDescr.Texture != null));
        }

        private void UnloadCurrentTexture()
        {
            if (this.IsTextureLoaded())
            {
                // Released under the URL it was loaded from, which is the mip URL or Url depending
                // on which callback stored it.
                Singleton<DataManager>.Inst.UnloadTexture(this.mCurrentTextureUrl, ref this.mTextureDescr.Texture);
            }
            this.mCurrentTextureUrl = null;
        }

        private void UpdateTexture(Descr texture)
        {
            TextureDescr descr = texture as TextureDescr;
            // When a descriptor is already held, its Texture is replaced in place so the same
            // TextureDescr object stays referenced. Otherwise the new descriptor is adopted, and a
            // result that is not a TextureDescr leaves mTextureDescr null.
            if ((this.mTextureDescr != null) && (descr != null))
            {
                this.mTextureDescr.Texture = descr.Texture;
            }
            else
            {
                this.mTextureDescr = descr;
            }
        }

        private void OnAtlasTextureLoadedMip(Descr texture)
        {
            this.mLoadStarted = false;
            // An Unload that came in during loading wins: the mip is dropped and whatever is held
            // is released.
            if (this.mUnload)
            {
                this.UnloadCurrentTexture();
            }
            else if (!this.IsTextureLoaded())
            {
                // The mip is kept only when no texture is held yet, so a full texture that arrived
                // earlier is never replaced by the smaller one.
                this.UpdateTexture(texture);
                this.mCurrentTextureUrl = this.mMipUrl;
            }
        }

        private void OnAtlasTextureLoaded(Descr texture)
        {
            this.mLoadStarted = false;
            // The full texture always replaces what is held. The mip, if any, is released first,
            // and the full one is stored unless an Unload came in meanwhile.
            this.UnloadCurrentTexture();
            if (!this.mUnload)
            {
                this.mCurrentTextureUrl = this.Url;
                this.UpdateTexture(texture);
            }
        }

        private void OnAtlasTextureLoadedReload(object texture)
        {
            this.mLoadStarted = false;
            this.UnloadCurrentTexture();
            if (!this.mUnload)
            {
                this.mTextureDescr.Texture = texture as Texture;
                this.mCurrentTextureUrl = this.Url;
            }
            else
            {
                // After an Unload the raw texture is not kept, and the descriptor's reference is
                // cleared.
                this.mTextureDescr.Texture = null;
            }
        }

        private void OnAtlasTextureLoadedMipReload(object texture)
        {
            this.mLoadStarted = false;
            if (this.mUnload)
            {
                this.UnloadCurrentTexture();
            }
            else if (!this.IsTextureLoaded())
            {
                // Same rule as OnAtlasTextureLoadedMip: the mip fills in only while nothing else
                // is held.
                this.mTextureDescr.Texture = texture as Texture;
                this.mCurrentTextureUrl = this.mMipUrl;
            }
        }

        /// <summary>
        /// One sprite entry of a frame. The UV bounds and hotspot come from data, while X, Y, Width
        /// and Height are filled in by Frame.Evaluate.
        /// </summary>
        [StructLayout(LayoutKind.Sequential), TypeConverter(typeof(FromStringOfConverter<SpriteInfo>))]
        public struct SpriteInfo : IFromString, ISerializable
        {
            public float Umin;
            public float Umax;
            public float Vmin;
            public float Vmax;
            public float HotspotX;
            public float HotspotY;
            public float X;
            public float Y;
            public float Width;
            public float Height;
            public void Serialize(ISerializer serializer)
            {
                this.Umin = serializer.SerializeFloat(this.Umin);
                this.Umax = serializer.SerializeFloat(this.Umax);
                this.Vmin = serializer.SerializeFloat(this.Vmin);
                this.Vmax = serializer.SerializeFloat(this.Vmax);
                this.HotspotX = serializer.SerializeFloat(this.HotspotX);
                this.HotspotY = serializer.SerializeFloat(this.HotspotY);
                this.X = serializer.SerializeFloat(this.X);
                this.Y = serializer.SerializeFloat(this.Y);
                this.Width = serializer.SerializeFloat(this.Width);
                this.Height = serializer.SerializeFloat(this.Height);
            }

            /// <summary>
            /// The text form is "Umin,Vmin,Umax,Vmax,HotspotX,HotspotY". U and V alternate here,
            /// unlike the field order. With fewer than 6 parts the struct is left unchanged.
            /// Numbers are read and written in the invariant culture, with a '.' decimal point.
            /// </summary>
            public void FromString(string str)
            {
                string[] split = str.Split(new char[] { ',' });
                if (split.Length >= 6)
                {
                    this.Umin = Convert.ToSingle(split[0], CultureInfo.InvariantCulture);
                    this.Vmin = Convert.ToSingle(split[1], CultureInfo.InvariantCulture);
                    this.Umax = Convert.ToSingle(split[2], CultureInfo.InvariantCulture);
                    this.Vmax = Convert.ToSingle(split[3], CultureInfo.InvariantCulture);
                    this.HotspotX = Convert.ToSingle(split[4], CultureInfo.InvariantCulture);
                    this.HotspotY = Convert.ToSingle(split[5], CultureInfo.InvariantCulture);
                }
            }

            public override string ToString()
            {
                // Writes the six values in the order FromString reads them, ending in a trailing
                // comma. Splitting that text gives seven parts, and FromString uses only the first
                // six, so the round trip holds.
                return (this.Umin.ToString(CultureInfo.InvariantCulture) + "," + this.Vmin.ToString(CultureInfo.InvariantCulture) + "," + this.Umax.ToString(CultureInfo.InvariantCulture) + "," + this.Vmax.ToString(CultureInfo.InvariantCulture) + "," + this.HotspotX.ToString(CultureInfo.InvariantCulture) + "," + this.HotspotY.ToString(CultureInfo.InvariantCulture) + ",");
            }
        }

        /// <summary>
        /// A named frame holding an array of sprite entries.
        /// </summary>
        public struct Frame : ISerializable
        {
            public string Key;
            [JsonConverter(typeof(SortedArrayOfConverter<SpriteInfo>))]
            public AtlasDescr.SpriteInfo[] FrameInfo;
            public void Serialize(ISerializer serializer)
            {
                this.Key = serializer.SerializeString(this.Key);
                this.FrameInfo = serializer.SerializeArrayOfStructs<AtlasDescr.SpriteInfo>(this.FrameInfo);
            }

            /// <summary>
            /// Width and Height are the UV span scaled by the texture size; for example, Umin 0.25
            /// and Umax 0.5 on a 512-wide texture give 128. Math.Abs keeps the size positive when
            /// Umax is below Umin. X and Y copy the hotspot, and a null FrameInfo throws here.
            /// </summary>
            public void Evaluate(int textureWidth, int textureHeight)
            {
                for (int i = 0; i < this.FrameInfo.Length; i++)
                {
                    this.FrameInfo[i].Width = Math.Abs(textureWidth * (this.FrameInfo[i].Umax - this.FrameInfo[i].Umin));
                    this.FrameInfo[i].Height = Math.Abs(textureHeight * (this.FrameInfo[i].Vmax - this.FrameInfo[i].Vmin));
                    this.FrameInfo[i].X = this.FrameInfo[i].HotspotX;
                    this.FrameInfo[i].Y = this.FrameInfo[i].HotspotY;
                }
            }
        }
    }
}
