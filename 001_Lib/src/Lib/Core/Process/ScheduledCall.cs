using Lib.Core.TaskScheduler;

namespace Lib.Core.Process
{
    /// <summary>
    /// Runs a call once, on the first frame at which the given seconds of scheduler time have
    /// passed since it started running (and IsReady holds), and then finishes.
    /// </summary>
    public class ScheduledCall : BaseProcess
    {
        private readonly Call mCall;
        private readonly float mDelay;
        private float mElapsed;

        public ScheduledCall(Call call, float seconds)
        {
            mCall = call;
            mDelay = seconds;
        }

        public override bool Update(float deltaTime)
        {
            mElapsed += deltaTime;
            if (mElapsed < mDelay || !IsReady())
            {
                return false;
            }
            if (mCall != null)
            {
                mCall.Process();
            }
            return true;
        }

        /// <summary>
        /// Asked on each frame once the seconds have passed; the call waits while it is false.
        /// Always true here; subclasses add their own condition.
        /// </summary>
        protected virtual bool IsReady()
        {
            return true;
        }
    }
}
