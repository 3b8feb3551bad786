/*
 * Popup that opens all mystery boxes at once and lists what came out. Init resets the
 * dialog.allBoxesPopup context and enters the waiting state. It also arms a timeout that closes
 * the popup after WAIT_TIME seconds, subscribes to the base controller and asks for all boxes to
 * be opened. The result event cancels the timeout, writes the obtained items into the context
 * list, sorts their row keys and fills the table. It then sets a status message and plays a sound.
 */
using Lib.Core.Logging;
using Lib.Core.Process;
using Lib.Core.TaskScheduler;
using Lib.Core.Utils;
using Lib.Engine.Audio;
using Lib.Engine.Components.GUI;
using Lib.Engine.Components;
using Lib.Engine.Event;
using Lib.Engine.GameData;
using System.Collections.Generic;
using Game.Controllers;
using Game.Controllers.Base;
using Game.Entity;
using Game.UIControllers.Common;
using UnityEngine;


namespace Game.UIControllers.MysteryBox {
	public class MysteryUnboxAllPopup : DialogController {
		/// <summary>
		/// Seconds to wait for the open-all result before the popup closes itself.
		/// </summary>
		const float WAIT_TIME = 30f;
		[SerializeField]
		private UILabel m_LoadingLabel;
		[SerializeField]
		private UILabel m_SuccessLabel;
		[SerializeField]
		private DynamicTaldevexTableComponent m_Table;

		List<string> mItemPaths;
		private Context mDialogContext;
		private ContextList mListContext;
		private ScheduledCall mUnboxWaitSchedule;

		private enum UnboxState {
			Waiting,
			Complete,
			Failed,
		}
		private UnboxState mState;

		protected override void OnTaldevexDestroy() {
			base.OnTaldevexDestroy();
			UnregisterControllerEvents();
			Singleton<Scheduler>.Inst.SafeUnregisterAndDispose(ref mUnboxWaitSchedule);

			if (Context.Root != null) {
				Context.Root.ClearData("dialog.allBoxesPopup");
			}
		}

		public void Init() {
			// Clearing first drops rows left from an earlier popup.
			Context.Root.ClearData("dialog.allBoxesPopup");
			mDialogContext = Context.Root.Get("dialog.allBoxesPopup");
			mListContext = mDialogContext.Get("items", () => new ContextList()) as ContextList;

			SetState(UnboxState.Waiting);
			Singleton<Scheduler>.Inst.SafeUnregisterAndDispose(ref mUnboxWaitSchedule);
			mUnboxWaitSchedule = new ScheduledCall(Call.Make(OnTimeout), WAIT_TIME);
			Singleton<Scheduler>.Inst.Register(mUnboxWaitSchedule);

			RegisterControllerEvents();
			int numBoxesReqFromServer = MysteryBoxController.RequestOpenAll();
			// Zero or a negative count means nothing was requested, so the popup closes without
			// waiting.
			if (numBoxesReqFromServer <= 0) {
				UnregisterControllerEvents();
				Close();
				return;
			}

			Context.Scratch["i0"] = numBoxesReqFromServer;
			m_LoadingLabel.text = Context.Scratch.Process("[/s.open_all_boxes_wait]");
		}

		private void OnTimeout() {
			// Nulling the field first leaves the destroy-time cleanup nothing to dispose for a
			// call that has already fired.
			mUnboxWaitSchedule = null;
			Close();
		}

		private void RegisterControllerEvents() {
			UnregisterControllerEvents();
			BaseController controller = RootView.Inst.BaseControl;
			if (controller != null) {
				controller.OnAllMysteryBoxesOpened += HandleOnAllBoxesOpened;
			}
		}

		private void UnregisterControllerEvents() {
			var controller = RootView.Inst.BaseControl;
			if (controller != null) {
				controller.OnAllMysteryBoxesOpened -= HandleOnAllBoxesOpened;
			}
		}

		private void HandleOnAllBoxesOpened(int successCount, int failCount, string obtainedItems) {
			UnregisterControllerEvents();
			Singleton<Scheduler>.Inst.SafeUnregisterAndDispose(ref mUnboxWaitSchedule);

			// With no successful opens, the failed state is shown and no list is built.
			if (successCount == 0) {
				SetState(UnboxState.Failed);
				return;
			}

			int totalItems = WriteItemsToContext(obtainedItems);

			//put all into a list, sort, and tell table about new items.
			mItemPaths = new List<string>();
			// Rows are keyed by their index strings, "0" up to the row count minus one.
			for (int i = 0; i < totalItems; ++i) {
				mItemPaths.Add(i.ToString());
			}

			mItemPaths.Sort(delegate (string a, string b) {
				var contextA = mListContext.Get(a);
				var contextB = mListContext.Get(b);

				//rarity, then inventory sort
				int result = contextB.GetValueOrElse("type.rarity", 0).CompareTo(contextA.GetValueOrElse("type.rarity", 0));
				if (result == 0) {
					result = contextA.GetValueOrElse("type.invCategoryData.sortOrder", 0).CompareTo(contextB.GetValueOrElse("type.invCategoryData.sortOrder", 0));
				}
				return result;
			});
			m_Table.AddItems(mItemPaths, true);

			//status message
			if (failCount > 0) {
				Context.Scratch["i0"] = successCount;
				Context.Scratch["i1"] = totalItems;
				Context.Scratch["i2"] = failCount;
				m_SuccessLabel.text = Context.Scratch.Process("[/s.open_all_boxes_status]");
			} else {
				Context.Scratch["i0"] = successCount;
				Context.Scratch["i1"] = totalItems;
				m_SuccessLabel.text = Context.Scratch.Process("[/s.open_all_boxes_status_all]");
			}

			//play jingle
			SetState(UnboxState.Complete);
			var unboxSound = Singleton<AudioEngine>.Inst.GetSoundFromBankName("strongboxclaim");
			if (unboxSound != null) {
				Singleton<AudioEngine>.Inst.Play(unboxSound);
			}
		}

		private int WriteItemsToContext(string itemList) {
			// Parses "id:quantity" entries separated by semicolons and skips entries without
			// exactly two fields. For example, "a:3;b:5;" writes two rows and returns 2, because
			// the trailing empty entry has one field.
			var items = itemList.Split(';');
			int rowCount = 0;

			foreach (var item in items) {
				var fields = item.Split(':');
				if (fields.Length != 2) {
					continue;
				}

				var itemContext = mListContext.Get("NEW");
				itemContext["type"] = ">!/objects." + fields[0];
				itemContext["quantity"] = fields[1];

				++rowCount;
			}

			return rowCount;
		}

		/// <summary>
		/// Mirrors the state into the dialog context as 0 for waiting, 1 for complete and 2 for
		/// failed.
		/// </summary>
		private void SetState(UnboxState state) {
			mState = state;
			switch (mState) {
				case UnboxState.Waiting:
					mDialogContext["state"] = 0;
					break;

				case UnboxState.Complete:
					mDialogContext["state"] = 1;
					break;

				case UnboxState.Failed:
					mDialogContext["state"] = 2;
					break;
			}
		}
	}
}
