using System.Collections.Generic;
using UnityEngine;

namespace Lib.Engine.Entity.UI.UIManagement.HH_ContextMenu
{
    /// <summary>
    /// The context menu's panel of information on the selected object: a label for each item.
    /// </summary>
    public class ContextMenuInfoPanel : MonoBehaviour
    {
        /// <summary>
        /// The item labels on show: those under the panel whose objects are active in the
        /// hierarchy (none while the menu is hidden).
        /// </summary>
        public List<UILabel> GetAllVisibleItemLabels()
        {
            return new List<UILabel>(gameObject.GetComponentsInChildren<UILabel>(false));
        }
    }
}
