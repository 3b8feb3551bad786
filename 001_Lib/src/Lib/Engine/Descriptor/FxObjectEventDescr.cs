/*
 * Describes one timed event of an effect: a kind tag, a minimum quality level, a time and an
 * index, on top of the atlas data of the base descriptor. Serialize handles the base fields first
 * and then these four in a fixed order; each subclass extends it by calling it before its own
 * fields.
 */
#region Using directives

using System;
using Lib.Core.Data;
using Lib.Core.Process;
using Lib.Engine.Graphics;
using Newtonsoft.Json;

#endregion // Using directives

namespace Lib.Engine.Descriptor
{
    public class FxObjectEventDescr : AtlasBaseDescr
    {
        #region Type enum

        public enum EventType : int
        {
            None = 0,
            Sprite,
            FxObject,
            CameraShake,
            TimeAdjust,
            Trail,
            Swarm,
        }

        #endregion // Type enum

        #region Variables

        public EventType Type;
        public GfxQualitySettings.Level Quality = GfxQualitySettings.Level.Low;

        public float TrueIndex;
        public float Time;

        #endregion // Variables

        #region Members

        public FxObjectEventDescr() { }

        public virtual void Reset() { }

        #endregion // Members

        #region Serializable members

        override public void Serialize(ISerializer serializer)
        {
            base.Serialize(serializer);
            // One call per field serves both reading and writing, so the order of these calls is
            // the stored layout, and reordering them would misread existing data.
            Type = (EventType)serializer.SerializeInt((int)Type);
            Quality = (GfxQualitySettings.Level)serializer.SerializeInt((Int32)Quality);
            Time = serializer.SerializeFloat(Time);
            TrueIndex = serializer.SerializeFloat(TrueIndex);
        }
        #endregion // Serializable members
    }
}
