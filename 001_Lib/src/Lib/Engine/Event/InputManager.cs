using Lib.Core.Logging;
using Lib.Core.Utils;
using UnityEngine;

namespace Lib.Engine.Event
{
    /// <summary>
    /// The client's input, reached through InputManager.Inst. The UI manager calls SetLocked(null)
    /// whenever it opens a dialog; this stand-in keeps no input lock, so that call does nothing.
    /// </summary>
    public class InputManager : Singleton<InputManager>
    {
        private static readonly Logger log = Log.GetLoggerForClass(typeof(InputManager));

        /// <summary>
        /// Would lock input to the object, or unlock it with null; this stand-in keeps no lock, so
        /// the call does nothing.
        /// </summary>
        public void SetLocked(GameObject lockedTo)
        {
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
