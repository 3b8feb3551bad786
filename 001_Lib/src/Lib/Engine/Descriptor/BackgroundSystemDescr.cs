/*
 * Lists background themes for four contexts: sector, planet, base and combat. Each is an array of
 * themes whose entries name the viewports to fill. A viewport entry carries a viewport name, an
 * optional dynamic viewport name, a texture URL, a planet-space flag, and an animated texture
 * count and speed. Serialize handles the four arrays in a fixed order, and each struct serializes
 * its own fields.
 */
namespace Lib.Engine.Descriptor
{
    using Lib.Core;
    using Lib.Core.Converter;
    using Lib.Core.Data;
    using Newtonsoft.Json;

    public class BackgroundSystemDescr : Descr
    {
        public BackgroundSystemDescr.Element[] SectorBackgrounds;
        public BackgroundSystemDescr.Element[] PlanetBackgrounds;
        public BackgroundSystemDescr.Element[] BaseBackgrounds;
        public BackgroundSystemDescr.Element[] CombatBackgrounds;

        public override void Serialize(ISerializer serializer)
        {
            base.Serialize(serializer);
            this.SectorBackgrounds = serializer.SerializeArrayOfStructs<BackgroundSystemDescr.Element>(this.SectorBackgrounds);
            this.PlanetBackgrounds = serializer.SerializeArrayOfStructs<BackgroundSystemDescr.Element>(this.PlanetBackgrounds);
            this.BaseBackgrounds = serializer.SerializeArrayOfStructs<BackgroundSystemDescr.Element>(this.BaseBackgrounds);
            this.CombatBackgrounds = serializer.SerializeArrayOfStructs<BackgroundSystemDescr.Element>(this.CombatBackgrounds);
        }

        /// <summary>
        /// One viewport entry of a theme.
        /// </summary>
        public struct BackgroundViewport : ISerializable
        {
            public string Viewport;
            public string DynamicViewportName;
            public string Url;
            [JsonConverter(typeof(BoolConverter))]
            public bool PlanetSpace;
            public int AnimatedTextureCount;
            public float AnimatedTextureSpeed;
            public void Serialize(ISerializer serializer)
            {
                this.Viewport = serializer.SerializeString(this.Viewport);
                this.DynamicViewportName = serializer.SerializeString(this.DynamicViewportName);
                this.PlanetSpace = serializer.SerializeBool(this.PlanetSpace);
                this.AnimatedTextureCount = serializer.SerializeInt(this.AnimatedTextureCount);
                this.AnimatedTextureSpeed = serializer.SerializeFloat(this.AnimatedTextureSpeed);
                // Url is stored after the animation settings although it is declared third;
                // readers and writers follow this sequence.
                this.Url = serializer.SerializeString(this.Url);
            }
        }

        /// <summary>
        /// A theme name together with the viewports it fills.
        /// </summary>
        public struct Element : ISerializable
        {
            public string Theme;
            public BackgroundSystemDescr.BackgroundViewport[] Viewports;
            public void Serialize(ISerializer serializer)
            {
                this.Theme = serializer.SerializeString(this.Theme);
                this.Viewports = serializer.SerializeArrayOfStructs<BackgroundSystemDescr.BackgroundViewport>(this.Viewports);
            }
        }
    }
}
