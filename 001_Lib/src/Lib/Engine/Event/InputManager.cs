using Lib.Core.Logging;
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
        private static readonly Logger log = Log.GetLoggerForClass(typeof(InputManager));

        private GameObject mLockedTo;

        /// <summary>
        /// Locks input to the object, or unlocks it with null.
        /// </summary>
        public void SetLocked(GameObject lockedTo)
        {
            mLockedTo = lockedTo;
        }

        /// <summary>
        /// A left click at the screen point, as if made with the mouse, for the game's world. No
        /// entity here takes clicks, so it is only logged; the UI gets the same click through
        /// UICamera.FakePress.
        /// </summary>
        public void SimMouseLeftButtonClick(Vector3 mousePos)
        {
            log.Info("Simulated left click at ", mousePos);
        }
    }
}
