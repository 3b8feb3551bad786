/*
 * Dialog showing a mystery box's details, opened either for a live box controller or just for a
 * box id. The id overload hides the open button and binds the dialog to /objects.<id>. It also
 * starts the info loader and shows the drop chance container bound to the loot table path, or
 * hides it when that path is empty. The controller overload closes at once for a null or disposed
 * controller. Otherwise it ties closing to the controller's disposal, runs the id overload with
 * the controller's type.type value, then turns the open button back on.
 */
using Lib.Core;
using Lib.Core.Logging;
using Lib.Core.Process;
using Lib.Core.TaskScheduler;
using Lib.Core.Utils;


using Lib.Engine.Components.GUI;
using Lib.Engine.Components;
using Lib.Engine.Event;
using Lib.Engine.GameData;
using Lib.Engine.Entity.UI.UIManagement;
using Game.Controllers;
using Game.UIControllers.Common.ContextComponents;
using Game.Controllers.Base;

using Game.Entity;
using Game.UIControllers.Common;
using Game.Utils;
using UnityEngine;
using Assets.Game.Src.Game.UIControllers;

namespace Game.UIControllers.MysteryBox {
	public sealed class MysteryBoxInfoPopup : DialogController {

		[SerializeField]
		private ContextPathComponent m_ContextPath;

		[SerializeField]
		private MysteryBoxInfoLoader m_InfoLoader;

		[SerializeField]
		private GameObject m_OpenBoxButton;

		[SerializeField]
		private ContextPathComponent m_DropChanceContainer;

		private MysteryBoxController mController;

		public void Init(MysteryBoxController controller, string lootTablePath) {
			if (Disposable.IsNullOrDisposed(controller)) {
				Close();
				return;
			}

			//unregister first in case something else is using this
			UnregisterFromController();
			mController = controller;
			RegisterToControllerEvents();

			Init(controller.CurrentContext.GetValueOrElse("type.type", string.Empty), lootTablePath);

			// Has to come after the id overload, which hides the button.
			if(m_OpenBoxButton != null) {
				m_OpenBoxButton.SetActive(true);
			}	
		}

		public void Init(string mysteryBoxId, string lootTablePath) {
			if(m_OpenBoxButton != null) {
				m_OpenBoxButton.SetActive(false);
			}
			if (m_ContextPath != null) {
				m_ContextPath.Path = StringUtil.EmptyStringBuilder.Append("/objects.").Append(mysteryBoxId).ToString();
			}

			if (m_InfoLoader != null) {
				m_InfoLoader.Init(mysteryBoxId);
			}

			if (!string.IsNullOrEmpty(lootTablePath)) {
				if (m_DropChanceContainer != null) {
					m_DropChanceContainer.gameObject.SetActive(true);
					m_DropChanceContainer.Path = lootTablePath;
				}
			} else if (m_DropChanceContainer != null) {
				m_DropChanceContainer.gameObject.SetActive(false);
			}
		}

		protected override void OnTaldevexDestroy() {
			base.OnTaldevexDestroy();

			UnregisterFromController();
			mController = null;
		}

		private void RegisterToControllerEvents() {
			if (mController == null) {
				return;
			}

			UnregisterFromController();

			mController.OnDisposed += Close;
		}

		private void UnregisterFromController() {
			if (mController == null) {
				return;
			}

			mController.OnDisposed -= Close;
		}

		public void OnOpenMysteryBoxButton() {
			// Only a live controller can be opened; otherwise the button leaves the dialog open.
			if (!Disposable.IsNullOrDisposed(mController)) {
				GameEventManager.Inst.SpawnMysteryUnboxingPopup(mController, "workshop");
				Close();
			}
		}

		public void OnOpenAllBoxesButtonPressed() {
			GameEventManager.Inst.SpawnOpenAllBoxesPopup();
			Close();
		}

	}
}
