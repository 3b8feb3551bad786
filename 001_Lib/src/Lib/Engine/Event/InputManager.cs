using Lib.Core.Utils;
using UnityEngine;

namespace Lib.Engine.Event
{
    /// <summary>
    /// The client's input, reached through InputManager.Inst. Input can be locked to one object,
    /// so that only it gets input; the UI manager unlocks it (null) whenever it opens a dialog.
    /// </summary>
    public class InputManager : Singleton<InputManager>
    {
        private GameObject mLockedTo;

        /// <summary>
        /// Locks input to the object, or unlocks it with null.
        /// </summary>
        public void SetLocked(GameObject lockedTo)
        {
            mLockedTo = lockedTo;
        }
    }
}
