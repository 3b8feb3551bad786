/*
 * Text data with a list of hyperlink events plus a hover-event flag. Each event pairs an event id
 * with a RegExp pattern, an ExpIndex and a format.
 */
using Lib.Core;
using Lib.Core.Converter;
using Lib.Core.Process;
using Newtonsoft.Json;

namespace Lib.Engine.Descriptor.UI
{
    public class HyperlinkTextDescr : TextDescr
    {
        public Event[] HyperlinkEvents;
        public bool TriggerHoverEvents = false;

        public class Event : TaldevexObject
        {
            public string EventId;
            public string RegExp;
            public string ExpIndex;
            public string Format;
        }
    }
}
