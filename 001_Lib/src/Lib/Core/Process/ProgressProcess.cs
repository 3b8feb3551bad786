using System;
using Lib.Core.TaskScheduler;
using Lib.Engine.GameData;

namespace Lib.Core.Process
{
    /// <summary>
    /// Counts from one value to another at one unit per second of scheduler time (down when
    /// "to" is lower, as in a time-remaining countdown) and writes the current count into its
    /// bound context under "progress" each frame. On reaching "to" it calls onComplete and
    /// finishes.
    /// </summary>
    public class ProgressProcess : BaseProcess
    {
        private const string PROGRESS_KEY = "progress";

        private Call mOnComplete;
        private Context mBind;
        private float mFrom;
        private float mTo;
        private float mElapsed;
        private bool mRunning;

        /// <summary>
        /// Starts the count; the bound context gets the start value at once.
        /// </summary>
        public void Init(Call onComplete, float from, float to, Context bind)
        {
            mOnComplete = onComplete;
            mBind = bind;
            Reset(from, to, true);
        }

        /// <summary>
        /// Restarts the count over new values; with start false the count holds at "from" and
        /// does not finish until a later Reset starts it.
        /// </summary>
        public void Reset(float from, float to, bool start)
        {
            mFrom = from;
            mTo = to;
            mElapsed = 0.0f;
            mRunning = start;
            Write(from);
        }

        public override bool Update(float deltaTime)
        {
            if (!mRunning)
            {
                return false;
            }

            mElapsed += deltaTime;
            float span = Math.Abs(mTo - mFrom);
            if (mElapsed < span)
            {
                Write(mFrom + Math.Sign(mTo - mFrom) * mElapsed);
                return false;
            }

            Write(mTo);
            mRunning = false;
            if (mOnComplete != null)
            {
                mOnComplete.Process();
            }
            return true;
        }

        private void Write(float value)
        {
            if (mBind != null)
            {
                mBind[PROGRESS_KEY] = value;
            }
        }
    }
}
