using System;

namespace Lib.Core.Utils
{
    /// <summary>
    /// An object with an end of life: Dispose marks it disposed once and tells the OnDisposed
    /// listeners, which are then released.
    /// </summary>
    public abstract class Disposable
    {
        private bool mIsDisposed;

        /// <summary>
        /// Raised by the first Dispose only.
        /// </summary>
        public event Action OnDisposed;

        protected Disposable()
        {
        }

        /// <summary>
        /// Overrides call the base; calls after the first do nothing here.
        /// </summary>
        public virtual void Dispose()
        {
            if (mIsDisposed)
            {
                return;
            }
            mIsDisposed = true;

            Action onDisposed = OnDisposed;
            OnDisposed = null;
            if (onDisposed != null)
            {
                onDisposed();
            }
        }

        public static bool IsNullOrDisposed(Disposable obj)
        {
            return obj == null || obj.mIsDisposed;
        }
    }
}
