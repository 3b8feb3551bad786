/*
 * Event descriptor that spawns a named effect object with a target mode, lifetime and lifetime
 * range, a count, target and source radii and an offset. The Target setter turns a text into
 * exactly one of three target flags, and Serialize appends these fields after the base event
 * fields in a fixed order.
 */
#region Using directives

using System;
using Lib.Core.Data;
using Lib.Core.Process;

#endregion // Using directives

namespace Lib.Engine.Descriptor
{
    public class FxObjectEventDescrFxObject : FxObjectEventDescr
    {
        #region Flag enum

        [Flags]
        public enum Flag
        {
            None = 0,
            TargetParent     = 1 << 0, // Target types, use TargetsMask to get current target type
            TargetRandom     = 1 << 1,
            TargetFollow     = 1 << 2,

            /// <summary>
            /// TargetsMask covers the three target bits (1 | 2 | 4 = 7), so clearing it leaves
            /// every other flag bit untouched.
            /// </summary>
            TargetsMask      = 7,
        }

        #endregion // Flag enum

        #region Variables

        public Flag Flags = Flag.TargetFollow;
        public String FxObjectName;

        public float LifeTime = 1.0f;
        public float LifeTimeRange;

        public int Count = 1;
        public float TargetRadius = 1;
        public float SourceRadius;

        public float OffsetX;
        public float OffsetY;
        #endregion // Variables

        #region Properties

        /// <summary>
        /// FxObject is a second name for FxObjectName, so reading or setting either one uses the
        /// same field.
        /// </summary>
        public String FxObject { get { return FxObjectName; } set { FxObjectName = value; } }

        #endregion // Properties

        #region Serializable members

        override public void Serialize(ISerializer serializer)
        {
            base.Serialize(serializer);
            Flags = (Flag)serializer.SerializeInt((int)Flags);
            FxObjectName = serializer.SerializeString(FxObjectName);
            LifeTime = serializer.SerializeFloat(LifeTime);
            LifeTimeRange = serializer.SerializeFloat(LifeTimeRange);
            Count = serializer.SerializeInt(Count);
            TargetRadius = serializer.SerializeFloat(TargetRadius);
            SourceRadius = serializer.SerializeFloat(SourceRadius);
            OffsetX = serializer.SerializeFloat(OffsetX);
            OffsetY = serializer.SerializeFloat(OffsetY);
        }

        #endregion // Serializable members

        #region Flags and sub-types

        public string Target
        {
            set
            {
                // Clearing the mask first keeps at most one target bit set after each assignment.
                Flags &= ~Flag.TargetsMask;

                // Matching is a case-sensitive substring search in order: "parent" wins over
                // "random", and any other text, including text with neither word, falls back to
                // follow; a null value throws.
                if (value.IndexOf("parent") >= 0)
                    Flags |= Flag.TargetParent;
                else if (value.IndexOf("random") >= 0)
                    Flags |= Flag.TargetRandom;
                else
                    Flags |= Flag.TargetFollow;
            }
        }

        #endregion // Flags and sub-types
    }
}
