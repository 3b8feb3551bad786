/*
 * Text visual data for an animated counter: an animation time, a glow pulse time and glow pulse
 * settings.
 */
namespace Lib.Engine.Descriptor.UI
{
    public class CounterAnimatedTextDescr : TextVisualDescr
    {
        public float TimeToAnimate = 0.0f;
        public float GlowPulseTime = 0.0f;
        public string GlowPulseSettings = null;
    }
}
