/*
 * Describes one effect object: its class name, event timeline, world events, hit and miss
 * references, emission rate, curvature and flag bits. Serialize stores these fields. AfterLoad
 * records the parent URL, sets the lens-flare flag for that class, orders the events by time
 * outside play mode, and passes AfterLoad on to every event. Reset forwards to each event in both
 * lists, and the sound parameters are left out of JSON.
 */
namespace Lib.Engine.Descriptor
{
    using Lib.Core;
    using Lib.Core.Converter;
    using Lib.Core.Data;
    using Lib.Core.Math;
    using Lib.Core.Utils;
    using Lib.Engine.Audio;
    using Lib.Engine.Graphics.Fx;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class FxObjectDescr : Descr
    {
        public string Class;
        public float EventsTime;
        [JsonConverter(typeof(FxEventChildJsonConverter))]
        public List<FxObjectEventDescr> Events;
        [JsonConverter(typeof(FxEventChildJsonConverter))]
        public List<FxObjectEventDescr> WorldEvents;
        public string Hit;
        public string Miss;
        /// <summary>
        /// Backing value for Curvature; the half and quarter fields are cached from it.
        /// </summary>
        private float mCurvature;
        public float CurvatureHalf;
        public float CurvatureQuarter;
        public FxObject.Flag Flags;
        public float EmissionRate = 1f;
        protected string mUrl;
        [JsonIgnore]
        public SoundInitParams SoundInitParams_Hit = null;
        [JsonIgnore]
        public SoundInitParams SoundInitParams_Ricochet = null;
        [JsonIgnore]
        public SoundInitParams SoundInitParams_Flying = null;

        public float Curvature
        {
            get
            {
                return this.mCurvature;
            }
            set
            {
                // Setting Curvature also derives the cached fractions; for example, 2 gives
                // CurvatureHalf 1 and CurvatureQuarter 0.5.
                this.mCurvature = value;
                this.CurvatureHalf = this.mCurvature * 0.5f;
                this.CurvatureQuarter = this.CurvatureHalf * 0.5f;
            }
        }

        public string Url
        {
            get
            {
                return this.mUrl;
            }
        }

        /// <summary>
        /// Boolean view of one bit in Flags, so JSON can set it as a bool while Serialize stores
        /// the whole Flags value as an int.
        /// </summary>
        [JsonConverter(typeof(BoolConverter))]
        public bool ShowWhenParentDead
        {
            get
            {
                return ((this.Flags & FxObject.Flag.ShowWhenParentDead) != 0);
            }
            set
            {
                if (value)
                {
                    this.Flags |= FxObject.Flag.ShowWhenParentDead;
                }
                else
                {
                    this.Flags &= ~FxObject.Flag.ShowWhenParentDead;
                }
            }
        }

        public override void Serialize(ISerializer serializer)
        {
            base.Serialize(serializer);
            this.Class = serializer.SerializeString(this.Class);
            this.EventsTime = serializer.SerializeFloat(this.EventsTime);
            this.Events = serializer.SerializeList<FxObjectEventDescr>(this.Events);
            this.WorldEvents = serializer.SerializeList<FxObjectEventDescr>(this.WorldEvents);
            this.Hit = serializer.SerializeString(this.Hit);
            this.Miss = serializer.SerializeString(this.Miss);
            this.EmissionRate = serializer.SerializeFloat(this.EmissionRate);
            // Assigning through the property derives the half and quarter values, then the two
            // lines after it replace them with the stored ones, so the stored values win.
            this.Curvature = serializer.SerializeFloat(this.Curvature);
            this.CurvatureHalf = serializer.SerializeFloat(this.CurvatureHalf);
            this.CurvatureQuarter = serializer.SerializeFloat(this.CurvatureQuarter);
            // Flags travels as an int, so the numeric values of the enum members are part of the
            // stored format.
            this.Flags = (FxObject.Flag) serializer.SerializeInt((int) this.Flags);
        }

        public void Reset()
        {
            if (this.Events != null)
            {
                for (int i = 0; i < this.Events.Count; i++)
                {
                    this.Events[i].Reset();
                }
            }
            if (this.WorldEvents != null)
            {
                for (int j = 0; j < this.WorldEvents.Count; j++)
                {
                    this.WorldEvents[j].Reset();
                }
            }
        }

        public override void AfterLoad(string parentUrl)
        {
            base.AfterLoad(parentUrl);
            // The stored URL is the parent URL passed in, not a value from the data.
            this.mUrl = parentUrl;
            // A descriptor of that class gets the LensFlare bit even if its stored flags lack it.
            if (this.Class == "FxLensFlareDescr")
            {
                this.Flags |= FxObject.Flag.LensFlare;
            }
            if (this.Events != null)
            {
                // Only outside play mode are events numbered by load position in TrueIndex and
                // then sorted by Time. List.Sort is not stable, so events with equal times may
                // change order while TrueIndex keeps their original positions. In play mode the
                // list keeps its loaded order.
                if (!Application.isPlaying)
                {
                    for (int i = 0; i < this.Events.Count; i++)
                    {
                        this.Events[i].TrueIndex = i;
                    }
                    this.Events.Sort(delegate (FxObjectEventDescr e1, FxObjectEventDescr e2) {
                        return e1.Time.CompareTo(e2.Time);
                    });
                }
                // Each event gets AfterLoad after any sorting, in the final order.
                for (int j = 0; j < this.Events.Count; j++)
                {
                    this.Events[j].AfterLoad(parentUrl);
                }
            }
            if (this.WorldEvents != null)
            {
                for (int k = 0; k < this.WorldEvents.Count; k++)
                {
                    this.WorldEvents[k].AfterLoad(parentUrl);
                }
            }
        }

        /// <summary>
        /// One keyframe of an effect: time, size, angle, position and colour, white by default.
        /// </summary>
        public class FxObjectKeyframe : ISerializable
        {
            public float Time;
            public float Width;
            public float Height;
            public float Angle;
            public float x;
            public float y;
            public Color32 Color;

            public FxObjectKeyframe()
            {
                this.Color = Color32Utils.White;
            }

            /// <summary>
            /// Short alias for Width; h below does the same for Height.
            /// </summary>
            public float w
            {
                get
                {
                    return this.Width;
                }
                set
                {
                    this.Width = value;
                }
            }

            public float h
            {
                get
                {
                    return this.Height;
                }
                set
                {
                    this.Height = value;
                }
            }

            /// <summary>
            /// Write-only. The value is multiplied by π/180, so it takes degrees and stores radians
            /// in Angle; for example, 90 becomes about 1.5708.
            /// </summary>
            public float AngleRad
            {
                set
                {
                    this.Angle = value * 0.017453292f;
                }
            }

            /// <summary>
            /// Single-channel access to Color; g, b and a follow the same pattern.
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

            public void Serialize(ISerializer serializer)
            {
                // x and y are stored after the colour bytes although they are declared before
                // them.
                this.Time = serializer.SerializeFloat(this.Time);
                this.Width = serializer.SerializeFloat(this.Width);
                this.Height = serializer.SerializeFloat(this.Height);
                this.Angle = serializer.SerializeFloat(this.Angle);
                this.Color.r = serializer.SerializeByte(this.Color.r);
                this.Color.g = serializer.SerializeByte(this.Color.g);
                this.Color.b = serializer.SerializeByte(this.Color.b);
                this.Color.a = serializer.SerializeByte(this.Color.a);
                this.x = serializer.SerializeFloat(this.x);
                this.y = serializer.SerializeFloat(this.y);
            }
        }
    }
}
