/*
 * Slider text data holding the slider's minimum and maximum values.
 */
using Newtonsoft.Json;

namespace Lib.Engine.Descriptor.UI
{
    using Lib.Core.Converter;
    
    public class SliderBarDescr : TextDescr
    {
        #region Variables

        public float MinValue;
        public float MaxValue;

        #endregion
    }
}
