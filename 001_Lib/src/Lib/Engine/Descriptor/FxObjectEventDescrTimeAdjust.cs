/*
 * Event descriptor carrying a new start time and a new end time, serialized in that order after
 * the base event fields.
 */
using Lib.Core.Data;

namespace Lib.Engine.Descriptor
{
    public class FxObjectEventDescrTimeAdjust : FxObjectEventDescr
    {
        public float NewTimeStart;
        public float NewTimeEnd;

        public FxObjectEventDescrTimeAdjust()
        {
        }

        override public void Serialize(ISerializer serializer)
        {
            base.Serialize(serializer);
            NewTimeStart = serializer.SerializeFloat(NewTimeStart);
            NewTimeEnd = serializer.SerializeFloat(NewTimeEnd);
        }
    }
}
