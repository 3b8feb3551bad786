/*
 * Carries the optional scroll or open target for the store menu. While the base is in combat it
 * refuses to load the dialog and shows a message popup instead; otherwise the base class decides.
 * Both targets default to empty, meaning no target.
 */
using Lib.Core.Utils;
using Lib.Engine.Entity.UI.UIManagement;
using Game.Entity;
using Assets.Game.Src.Game.UIControllers;

namespace Game.UIControllers.MultiStoreMenu {

	internal class StoreMenuInitData : DialogInitProperties {
		private string storeMenuScrollTarget = string.Empty;
		public string ScrollTarget {
			get { return storeMenuScrollTarget; }
			set { storeMenuScrollTarget = value; }
		}

		private string storeMenuOpenTarget = string.Empty;
		public string OpenTarget {
			get { return storeMenuOpenTarget; }
			set { storeMenuOpenTarget = value; }
		}

		public override bool CanLoadDialog() {
			//prevent opening when in combat.
			if (Singleton<RootView>.Inst.BaseInCombat) {
				GameEventManager.Inst.AddPopupDialog("buaim", "/dialog.messagebox.buaim", null, string.Empty, string.Empty, "UIAssets/Prefabs/UI/Popups/GenericPopupDialog.prefab");

				return false;
			}
			return base.CanLoadDialog();
		}
	}
}
