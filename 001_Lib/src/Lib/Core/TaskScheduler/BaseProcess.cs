using Lib.Core.Utils;

namespace Lib.Core.TaskScheduler
{
    /// <summary>
    /// Work that the Scheduler runs a step of each frame once it is registered. The scheduler
    /// drops it when a step reports it finished or when it has been disposed.
    /// </summary>
    public abstract class BaseProcess : Disposable
    {
        /// <summary>
        /// Runs one frame's step; deltaTime is the seconds since the previous frame. Returns true
        /// when the process has finished.
        /// </summary>
        public abstract bool Update(float deltaTime);
    }
}
