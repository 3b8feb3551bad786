/*
 * Describes a drawable shape of line or arc kind taken from an atlas, with width, frame animation,
 * vertical offset, U scrolling and scaling, blend mode and tint color. Serialize writes these
 * after the base fields and stores the color as four separate bytes.
 */
using Lib.Core.Data;
using Lib.Core.Utils;
using Lib.Engine.Graphics;
using Lib.Engine.Graphics.Fx;
using Newtonsoft.Json;
using UnityEngine;

namespace Lib.Engine.Descriptor
{
    public class ShapeDescr : AtlasBaseDescr
    {
        public enum ShapeType : int
        {
            None = 0,
            Line,
            Arc,
            ArcIso,
        }

        public ShapeType Type;

        public float Width = 1.0f;
        public int NumFrames = 1;
        public float FrameSpeed = 1.0f;
        public float YOffset;
        public float ScrollSpeedU;
        public float ScaleU;
        public Gfx.AlphaBlend AlphaBlendMode;
        public Color32 Color;


        /// <summary>
        /// Setting frames per second stores seconds per frame, e.g. 20 gives a FrameSpeed of 0.05;
        /// a value of 0 stores 0 instead of dividing by zero.
        /// </summary>
        public float FramesPerSecond { set {
            if (value != 0.0f)
            {
                FrameSpeed = 1.0f/value;
            }
            else
            {
                FrameSpeed = 0.0f;
            }
        }}

        //xbox BUG: dual free store allocation on a struct nested in a class caused a crash
        public byte r { get { return Color.r; }   set { Color.r = value; } }
        /// <summary>
        /// Each channel property reads and writes the Color field in place; because Color32 is a
        /// struct held in a field, this changes the stored value directly.
        /// </summary>
        public byte g { get { return Color.g; }   set { Color.g = value; } }
        public byte b { get { return Color.b; }   set { Color.b = value; } }
        public byte a { get { return Color.a; }   set { Color.a = value; } }

        override public void Serialize(ISerializer serializer)
        {
            base.Serialize(serializer);
            Type = (ShapeType)serializer.SerializeInt((int)Type);
            Width = serializer.SerializeFloat(Width);
            NumFrames = serializer.SerializeInt(NumFrames);
            FrameSpeed = serializer.SerializeFloat(FrameSpeed);

            YOffset = serializer.SerializeFloat(YOffset);
            ScrollSpeedU = serializer.SerializeFloat(ScrollSpeedU);
            ScaleU = serializer.SerializeFloat(ScaleU);

            AlphaBlendMode = (Gfx.AlphaBlend)serializer.SerializeInt((int)AlphaBlendMode);

            //xbox BUG: dual free store allocation on a struct nested in a class caused a crash
            Color.r = serializer.SerializeByte(Color.r);
            // Channels are serialized in r, g, b, a order, one byte each.
            Color.g = serializer.SerializeByte(Color.g);
            Color.b = serializer.SerializeByte(Color.b);
            Color.a = serializer.SerializeByte(Color.a);
        }
    }
}
