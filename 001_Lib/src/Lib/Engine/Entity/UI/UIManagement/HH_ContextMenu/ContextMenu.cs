using Game.Controllers.Base;
using Game.Entity;
using Game.Entity.Base;
using UnityEngine;

namespace Lib.Engine.Entity.UI.UIManagement.HH_ContextMenu
{
    /// <summary>
    /// The context menu of the selected object (RootView.ContextMenu), under the UI root; hidden
    /// while nothing is selected. Its info panel is on a child object.
    /// </summary>
    public class ContextMenu : MonoBehaviour
    {
        /// <summary>
        /// The info panel among the menu's children, shown or not; null if it has none.
        /// </summary>
        public ContextMenuInfoPanel GetContextMenuInfoPanel()
        {
            ContextMenuInfoPanel[] panels = gameObject.GetComponentsInChildren<ContextMenuInfoPanel>(true);
            return panels.Length > 0 ? panels[0] : null;
        }

        /// <summary>
        /// The menu targets the module selected in the base view.
        /// </summary>
        public bool IsCurrentContextTarget(BaseObjectController controller)
        {
            BaseView view = RootView.Inst.CurrentView as BaseView;
            return view != null && view.SelectedModule != null && view.SelectedModule.Controller == controller;
        }
    }
}
