/*
 * Camera-shake event descriptor that adds an intensity and a decay, serialized in that order after
 * the base event fields.
 */
using Lib.Core.Data;

namespace Lib.Engine.Descriptor
{
    public class FxObjectEventDescrCameraShake : FxObjectEventDescr
    {
        public float Intensity;
        public float Decay;

        public FxObjectEventDescrCameraShake()
        {
        }

        override public void Serialize(ISerializer serializer)
        {
            base.Serialize(serializer);
            Intensity = serializer.SerializeFloat(Intensity);
            Decay = serializer.SerializeFloat(Decay);
        }
    }
}
