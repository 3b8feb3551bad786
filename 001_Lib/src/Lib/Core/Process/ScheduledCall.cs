using Lib.Core.TaskScheduler;

namespace Lib.Core.Process
{
    /// <summary>
    /// Runs a call once, on the first frame at which the given seconds of scheduler time have
    /// passed since it started running, and then finishes.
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
            if (mElapsed < mDelay)
            {
                return false;
            }
            if (mCall != null)
            {
                mCall.Process();
            }
            return true;
        }
    }
}
