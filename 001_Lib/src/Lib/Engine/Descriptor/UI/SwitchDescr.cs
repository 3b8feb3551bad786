/*
 * Switch text data with a flag to save settings when the switch state changes.
 */
using Newtonsoft.Json;

namespace Lib.Engine.Descriptor.UI
{
    using System;

    using Lib.Core.Converter;

    public class SwitchDescr : TextDescr
    {
        public Boolean SaveSettingsOnStateChanged;
    }
}
