/*
 * Describes a bitmap font: its texture URL and size, per-character rectangles and metrics, kerning
 * pairs and a space width. After loading, Init computes each character's UV bounds from its pixel
 * rectangle and re-indexes Characters by character id. AfterLoad then requests the font texture,
 * which the callback stores for the Texture property. Texture stays null until that callback has
 * run.
 */
namespace Lib.Engine.Descriptor
{
    using Lib.Core.Data;
    using Lib.Core.Process;
    using Lib.Core.Utils;
    using System;
    using UnityEngine;

    public class FontDescr : Descr
    {
        public string Url;
        public int Width;
        public int Height;
        public Character[] Characters;
        public Kerning[] Kernings;
        public float SpaceWidth;
        private Texture2D mTexture;

        public FontDescr()
        {
            // Overwritten by Serialize, and by Init when the font has an entry at id 32.
            this.SpaceWidth = 0f;
        }

        public Texture2D Texture
        {
            get
            {
                return this.mTexture;
            }
        }

        public override void Serialize(ISerializer serializer)
        {
            base.Serialize(serializer);
            this.Url = serializer.SerializeString(this.Url);
            this.Width = serializer.SerializeInt(this.Width);
            this.Height = serializer.SerializeInt(this.Height);
            this.Characters = serializer.SerializeArrayOfStructs<Character>(this.Characters);
            this.Kernings = serializer.SerializeArrayOfStructs<Kerning>(this.Kernings);
            this.SpaceWidth = serializer.SerializeFloat(this.SpaceWidth);
        }

        public void Init()
        {
            // Finds the highest id so the lookup array can be indexed directly by id; for example,
            // ids 32 and 65 give an array of 66 entries. Ids that do not appear stay default
            // entries with zero width, and a negative id throws.
            int maxId = 0;
            for (int i = 0; i < this.Characters.Length; i++)
            {
                if (this.Characters[i].Id > maxId)
                {
                    maxId = this.Characters[i].Id;
                }
            }
            Character[] charactersById = new Character[maxId + 1];
            for (int j = 0; j < this.Characters.Length; j++)
            {
                this.Characters[j].Init(this.Width, this.Height);
                // If two characters share an id, the later one wins. Characters then holds the
                // id-indexed array in place of the loaded list.
                charactersById[this.Characters[j].Id] = this.Characters[j];
            }
            this.Characters = charactersById;
            // Id 32 is the space character. The check avoids reading past the end when no id
            // reaches 32, in which case SpaceWidth keeps its loaded value. A missing id 32 below
            // the highest id gives width 0.
            if (' ' < this.Characters.Length)
            {
                this.SpaceWidth = this.Characters[' '].Width;
            }
        }

        public override void AfterLoad(string parentUrl)
        {
            this.Init();
            // Init runs before the texture is requested, so character lookups are ready while the
            // texture loads.
            Singleton<DescrManager>.Inst.LoadChild(parentUrl, this.Url, Call<Descr>.Make(this.OnAtlasTextureLoaded));
        }

        private void OnAtlasTextureLoaded(Descr texture)
        {
            TextureDescr descr = texture as TextureDescr;
            this.mTexture = (Texture2D)descr.Texture;
        }

        public struct Character : ISerializable
        {
            public int Id;
            public int X;
            public int Y;
            public int Width;
            public int Height;
            public int XOffset;
            public int YOffset;
            public int XAdvance;
            public float UMin;
            public float VMin;
            public float UMax;
            public float VMax;
            /// <summary>
            /// UVs are pixel coordinates divided by the texture size; for example, X 64, Width 16
            /// and w 256 give UMin 0.25 and UMax 0.3125. A texture size of zero yields infinite or
            /// NaN values. This replaces any UV values read by Serialize.
            /// </summary>
            public void Init(float w, float h)
            {
                this.UMin = this.X / w;
                this.UMax = (this.X + this.Width) / w;
                this.VMin = this.Y / h;
                this.VMax = (this.Y + this.Height) / h;
            }

            public void Serialize(ISerializer serializer)
            {
                this.Id = serializer.SerializeInt(this.Id);
                this.X = serializer.SerializeInt(this.X);
                this.Y = serializer.SerializeInt(this.Y);
                this.Width = serializer.SerializeInt(this.Width);
                this.Height = serializer.SerializeInt(this.Height);
                this.XOffset = serializer.SerializeInt(this.XOffset);
                this.YOffset = serializer.SerializeInt(this.YOffset);
                this.XAdvance = serializer.SerializeInt(this.XAdvance);
                this.UMin = serializer.SerializeFloat(this.UMin);
                this.VMin = serializer.SerializeFloat(this.VMin);
                this.UMax = serializer.SerializeFloat(this.UMax);
                this.VMax = serializer.SerializeFloat(this.VMax);
            }
        }

        /// <summary>
        /// Spacing adjustment for one pair of character ids.
        /// </summary>
        public struct Kerning : ISerializable
        {
            public int First;
            public int Second;
            public int Amount;
            public void Serialize(ISerializer serializer)
            {
                this.First = serializer.SerializeInt(this.First);
                this.Second = serializer.SerializeInt(this.Second);
                this.Amount = serializer.SerializeInt(this.Amount);
            }
        }
    }
}
