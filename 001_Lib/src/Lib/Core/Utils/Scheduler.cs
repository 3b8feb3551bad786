using System;
using System.Collections.Generic;
using Lib.Core.Logging;
using Lib.Core.TaskScheduler;

namespace Lib.Core.Utils
{
    /// <summary>
    /// Runs the registered processes once per frame, in the order they were registered. Time is
    /// what the frames report: the game calls Update with each frame's delta. A process
    /// registered during a frame first runs on the next one.
    /// </summary>
    public class Scheduler : Singleton<Scheduler>
    {
        private static readonly Logger log = Log.GetLoggerForClass(typeof(Scheduler));

        private readonly List<BaseProcess> mProcesses = new List<BaseProcess>();
        private readonly List<BaseProcess> mFrame = new List<BaseProcess>();

        /// <summary>
        /// Registering a process that is already registered does nothing.
        /// </summary>
        public void Register(BaseProcess process)
        {
            if (process != null && !mProcesses.Contains(process))
            {
                mProcesses.Add(process);
            }
        }

        public void Unregister(BaseProcess process)
        {
            mProcesses.Remove(process);
        }

        /// <summary>
        /// Unregisters and disposes the process, if any, and clears the reference.
        /// </summary>
        public void SafeUnregisterAndDispose<T>(ref T process) where T : BaseProcess
        {
            if (process == null)
            {
                return;
            }
            Unregister(process);
            process.Dispose();
            process = null;
        }

        /// <summary>
        /// Runs a step of every registered process. A process that finishes, has been disposed or
        /// throws is dropped; one unregistered by an earlier process in this frame is skipped.
        /// </summary>
        public void Update(float deltaTime)
        {
            mFrame.AddRange(mProcesses);
            for (int i = 0; i < mFrame.Count; ++i)
            {
                BaseProcess process = mFrame[i];
                if (!mProcesses.Contains(process))
                {
                    continue;
                }

                bool finished;
                try
                {
                    finished = Disposable.IsNullOrDisposed(process) || process.Update(deltaTime);
                }
                catch (Exception e)
                {
                    log.Error("Process", process.GetType().Name, "threw and is dropped:", e);
                    finished = true;
                }

                if (finished)
                {
                    mProcesses.Remove(process);
                }
            }
            mFrame.Clear();
        }
    }
}
