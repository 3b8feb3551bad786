/*
 * Describes a layered background mesh: overall radius, offset, depth range, blend and colour
 * settings, plus layers that each spread elements between a near and a far depth with optional
 * fog. Serialize reads and writes every field in a fixed sequence that has to match on both sides.
 * CreateMeshInstance turns the descriptor into a background mesh instance built from it. The
 * single-letter byte properties expose the colour channels one at a time.
 */
namespace Lib.Engine.Descriptor
{
    using Lib.Core;
    using Lib.Core.Converter;
    using Lib.Core.Data;
    using Lib.Engine.Graphics;
    using Newtonsoft.Json;
    using System;
    using UnityEngine;

    public class BackgroundMeshDescr : MeshDescr
    {
        public BackgroundMeshDescr.Layer[] Layers;
        public Lib.Core.Data.Vector2 BackgroundSize;
        public string RenderMode;
        /// <summary>
        /// These four settings default to -1f, and each Layer carries its own fields with the same
        /// names and defaults.
        /// </summary>
        public float MinRadius = -1f;
        public float MaxRadius = -1f;
        public float XOffset = -1f;
        public float YOffset = -1f;
        public float DistanceMultiplier = 3.5f;
        public float TotalZMin = 8500f;
        public float TotalZDistance = 7500f;
        public string AlphaBlendMode = "lerp";
        /// <summary>
        /// Opaque white by default. It is a field rather than a property, so the channel properties
        /// below can assign Color.r and the others in place; the compiler rejects such assignments
        /// on a struct returned by a property.
        /// </summary>
        public Color32 Color = new Color32(255, 255, 255, 255);
        public int LODLevel = 1;

        /// <summary>
        /// Reads and writes one channel of Color; g, b and a follow the same pattern.
        /// </summary>
        public byte r
        {
            get
            {
                return this.Color.r;
            }
            set
            {
                this.Color.r = value;
            }
        }

        public byte g
        {
            get
            {
                return this.Color.g;
            }
            set
            {
                this.Color.g = value;
            }
        }

        public byte b
        {
            get
            {
                return this.Color.b;
            }
            set
            {
                this.Color.b = value;
            }
        }

        public byte a
        {
            get
            {
                return this.Color.a;
            }
            set
            {
                this.Color.a = value;
            }
        }

        public override void Serialize(ISerializer serializer)
        {
            base.Serialize(serializer);
            this.Layers = serializer.SerializeArrayOfClasses<Layer>(this.Layers);
            this.BackgroundSize.Val = serializer.SerializeVec2(this.BackgroundSize.Val);
            this.MinRadius = serializer.SerializeFloat(this.MinRadius);
            this.MaxRadius = serializer.SerializeFloat(this.MaxRadius);
            this.XOffset = serializer.SerializeFloat(this.XOffset);
            this.YOffset = serializer.SerializeFloat(this.YOffset);
            this.DistanceMultiplier = serializer.SerializeFloat(this.DistanceMultiplier);
            this.TotalZMin = serializer.SerializeFloat(this.TotalZMin);
            this.TotalZDistance = serializer.SerializeFloat(this.TotalZDistance);
            this.AlphaBlendMode = serializer.SerializeString(this.AlphaBlendMode);
            // RenderMode is serialized after AlphaBlendMode although it is declared earlier. This
            // sequence, not the declaration order, is the stored layout.
            this.RenderMode = serializer.SerializeString(this.RenderMode);
            // Each channel is stored as its own byte, alpha included.
            this.Color.r = serializer.SerializeByte(this.Color.r);
            this.Color.g = serializer.SerializeByte(this.Color.g);
            this.Color.b = serializer.SerializeByte(this.Color.b);
            this.Color.a = serializer.SerializeByte(this.Color.a);
            this.LODLevel = serializer.SerializeInt(this.LODLevel);
        }

        public override GfxMeshAtlasInstance CreateMeshInstance()
        {
            // The instance is built from this descriptor and passed through ProcessCreatedMesh
            // before being returned.
            GfxMeshAtlasInstanceBackground instance = new GfxMeshAtlasInstanceBackground(this);
            this.ProcessCreatedMesh(instance);
            return instance;
        }

        /// <summary>
        /// One kind of object placed in a layer. It has a texture URL, an optional lens flare with
        /// offsets, a base size, speed and size ranges, and a UV scale that defaults to (1, 1).
        /// </summary>
        public class Element : TaldevexObject, ISerializable
        {
            public string Url;
            public string LensFlareUrl;
            public float LensFlareOffsetX;
            public float LensFlareOffsetY;
            public float Width = 25f;
            public float Height = 25f;
            public float SpeedMin = 100f;
            public float SpeedMax = 1000f;
            public float SizeMin;
            public float SizeMax = 1f;
            [JsonConverter(typeof(BoolConverter))]
            public bool ScaleToBackgroundSize;
            public Lib.Core.Data.Vector2 UVScale = new Lib.Core.Data.Vector2(1f, 1f);

            public void Serialize(ISerializer serializer)
            {
                // LensFlareUrl and its offsets come after Width and Height here, unlike their
                // declaration order.
                this.Url = serializer.SerializeString(this.Url);
                this.Width = serializer.SerializeFloat(this.Width);
                this.Height = serializer.SerializeFloat(this.Height);
                this.LensFlareUrl = serializer.SerializeString(this.LensFlareUrl);
                this.LensFlareOffsetX = serializer.SerializeFloat(this.LensFlareOffsetX);
                this.LensFlareOffsetY = serializer.SerializeFloat(this.LensFlareOffsetY);
                this.SpeedMin = serializer.SerializeFloat(this.SpeedMin);
                this.SpeedMax = serializer.SerializeFloat(this.SpeedMax);
                this.SizeMin = serializer.SerializeFloat(this.SizeMin);
                this.SizeMax = serializer.SerializeFloat(this.SizeMax);
                this.ScaleToBackgroundSize = serializer.SerializeBool(this.ScaleToBackgroundSize);
                this.UVScale.Val = serializer.SerializeVec2(this.UVScale.Val);
            }
        }

        /// <summary>
        /// One depth band of the background, from ZMin to ZMax, with element counts, flags for
        /// rotation, dynamic movement and distance spread, and fog settings.
        /// </summary>
        public class Layer : TaldevexObject, ISerializable
        {
            public float ZMin;
            public float ZMax;
            public float MinRadius = -1f;
            public float MaxRadius = -1f;
            public float XOffset = -1f;
            public float YOffset = -1f;
            public string DistributionMapUrl;
            public int Count;
            public int CountLow;
            [JsonConverter(typeof(BoolConverter))]
            public bool Rotate = true;
            [JsonConverter(typeof(BoolConverter))]
            public bool Dynamic;
            [JsonConverter(typeof(BoolConverter))]
            public bool DistanceSpread = true;
            public float FogZMin = -1f;
            public float FogZMax = -1f;
            /// <summary>
            /// Only the r, g and b channels have properties and are serialized, so nothing in this
            /// class changes the fog alpha from the 255 set here.
            /// </summary>
            public Color32 FogColor = new Color32(255, 255, 255, 255);
            public BackgroundMeshDescr.Element[] Elements;

            public byte fogr
            {
                get
                {
                    return this.FogColor.r;
                }
                set
                {
                    this.FogColor.r = value;
                }
            }

            public byte fogg
            {
                get
                {
                    return this.FogColor.g;
                }
                set
                {
                    this.FogColor.g = value;
                }
            }

            public byte fogb
            {
                get
                {
                    return this.FogColor.b;
                }
                set
                {
                    this.FogColor.b = value;
                }
            }

            public void Serialize(ISerializer serializer)
            {
                this.ZMin = serializer.SerializeFloat(this.ZMin);
                this.ZMax = serializer.SerializeFloat(this.ZMax);
                this.MinRadius = serializer.SerializeFloat(this.MinRadius);
                this.MaxRadius = serializer.SerializeFloat(this.MaxRadius);
                this.XOffset = serializer.SerializeFloat(this.XOffset);
                this.YOffset = serializer.SerializeFloat(this.YOffset);
                this.DistributionMapUrl = serializer.SerializeString(this.DistributionMapUrl);
                this.Count = serializer.SerializeInt(this.Count);
                this.CountLow = serializer.SerializeInt(this.CountLow);
                this.Rotate = serializer.SerializeBool(this.Rotate);
                this.Dynamic = serializer.SerializeBool(this.Dynamic);
                this.DistanceSpread = serializer.SerializeBool(this.DistanceSpread);
                this.FogZMin = serializer.SerializeFloat(this.FogZMin);
                this.FogZMax = serializer.SerializeFloat(this.FogZMax);
                this.FogColor.r = serializer.SerializeByte(this.FogColor.r);
                this.FogColor.g = serializer.SerializeByte(this.FogColor.g);
                this.FogColor.b = serializer.SerializeByte(this.FogColor.b);
                // Elements come last, after the three fog channel bytes.
                this.Elements = serializer.SerializeArrayOfClasses<BackgroundMeshDescr.Element>(this.Elements);
            }
        }
    }
}
