using UnityEngine;

namespace Lib.Core
{
    /// <summary>
    /// The base of the client's behaviours: OnTaldevexDestroy runs when the object is destroyed,
    /// however that came about.
    /// </summary>
    public class TaldevexBehaviour : MonoBehaviour
    {
        private void OnDestroy()
        {
            OnTaldevexDestroy();
        }

        /// <summary>
        /// Overrides clean up (unhook events, stop schedules) and call the base.
        /// </summary>
        protected virtual void OnTaldevexDestroy()
        {
        }
    }
}
