/*
 * Loads and shows a mystery box's contents. Init records the box id, shows the loading circle in
 * place of the content root, subscribes to the base controller's box-info event and requests the
 * info. Replies for other box names are ignored. The first matching reply unsubscribes, fills the
 * table through MysteryBoxUtils and swaps the circle for the content. Without a matching reply the
 * loader stays in its loading state.
 */
using Lib.Core;
using Lib.Core.Logging;
using Lib.Core.Process;
using Lib.Core.TaskScheduler;
using Lib.Core.Utils;


using Lib.Engine.Components.GUI;
using Lib.Engine.Components;
using Lib.Engine.GameData;
using Lib.Engine.Entity.UI.UIManagement;
using Game.Controllers;
using Game.Entity;
using Game.Utils;
using UnityEngine;
using Game.Controllers.Base;


namespace Game.UIControllers.MysteryBox {
	public sealed class MysteryBoxInfoLoader : TaldevexBehaviour {

		[SerializeField]
		private GameObject m_LoadingCircle;

		[SerializeField]
		private GameObject m_RootObject;

		[SerializeField]
		private DynamicTaldevexTableComponent m_TaldevexTable;

		[SerializeField]
		private UILabel m_OptionalContentsTitle;

		private string mMysteryBoxId = string.Empty;

		public void Init(string mysteryBoxId) {
			mMysteryBoxId = mysteryBoxId;

			SetLoadingState(true);

			RegisterToBaseController();
			RootView.Inst.BaseControl.RequestMysteryBoxInfo(mysteryBoxId);
		}

		protected override void OnTaldevexDestroy() {
			base.OnTaldevexDestroy();

			UnregisterFromBaseController();
		}


		private void RegisterToBaseController() {
			// Removing first prevents a double subscription when Init is called again.
			UnregisterFromBaseController();

			BaseController controller = RootView.Inst.BaseControl;
			if (controller != null) {
				controller.OnMysteryBoxInfo += ResponseOnMysteryBoxInfo;
			}
		}

		private void UnregisterFromBaseController() {
			BaseController controller = RootView.Inst.BaseControl;
			if (controller != null) {
				controller.OnMysteryBoxInfo -= ResponseOnMysteryBoxInfo;
			}
		}

		private void ResponseOnMysteryBoxInfo(MysteryBoxData data) {
			// The event can carry replies for any box, so only the name matching this loader's id
			// is used.
			if (data.Name != mMysteryBoxId) {
				return;
			}

			//Unregister now that we have our data
			UnregisterFromBaseController();

			//Use the populate method
			MysteryBoxUtils.PopulateItemsTable(data, m_TaldevexTable, m_OptionalContentsTitle);

			//Enable shown
			SetLoadingState(false);
		}

		private void SetLoadingState(bool loading) {
			if (m_LoadingCircle != null) {
				m_LoadingCircle.SetActive(loading);
			}

			if (m_RootObject != null) {
				m_RootObject.SetActive( ! loading);
			}
		}

	}
}
