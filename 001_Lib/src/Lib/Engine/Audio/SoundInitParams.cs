using UnityEngine;

namespace Lib.Engine.Audio
{
    /// <summary>
    /// A sound of a bank, ready to play through AudioEngine.Play. Kept and played again, its plays
    /// are spaced DelayIncrease ms apart.
    /// </summary>
    public class SoundInitParams
    {
        private readonly string mBank;
        private Vector3? mPos;
        private float mNextStart;

        internal SoundInitParams(string bank)
        {
            mBank = bank;
        }

        /// <summary>
        /// Ms between two plays of these parameters; a play comes no sooner than that after the
        /// one before.
        /// </summary>
        public int DelayIncrease { get; set; }

        internal string Bank
        {
            get { return mBank; }
        }

        internal Vector3? Pos
        {
            get { return mPos; }
        }

        /// <summary>
        /// Where the sound plays from.
        /// </summary>
        public void SetPos(Vector3 pos)
        {
            mPos = pos;
        }

        /// <summary>
        /// Seconds from now until a play asked for at this time starts, and books that start.
        /// </summary>
        internal float BookStart(float now)
        {
            float start = Mathf.Max(now, mNextStart);
            mNextStart = start + DelayIncrease / 1000.0f;
            return start - now;
        }
    }
}
