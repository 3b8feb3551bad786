/*
 * Routes server events and stored feed events to the game's UI. HandleServerEvent and
 * ResponseOnCoinTransactionEvent switch on the event code in tokens[2].
 * CreatePersistentNotification turns stored events into HUD notifications and feed entries. Most
 * other methods queue a prefab dialog through UIManager and finish setting it up in an On...Loaded
 * callback, which gets the loaded GameObject plus the arguments bound into its Call. Base
 * relocation is a chain of server round-trips (blocker dialog, relocation dialog, optional friend
 * or alliance filter, confirmation, completion) and keeps three ProgressProcess timers in fields.
 * The class also keeps HUD items for missions, battles, the new-user sale and the base-attack
 * alert so later events can close them, and it reads shared game state from the RootView singleton
 * on every access.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using com.belvora.net.proto;
using UnityEngine;

using Lib.Core.Process;
using Lib.Core.Logging;
using Lib.Core.Utils;


using Lib.Engine.Entity.UI;
using Lib.Engine.Entity.UI.UIManagement;
using Lib.Engine.Entity.UI.UIManagement.HH_ContextMenu;
using Lib.Engine.Event;
using Lib.Engine.GameData;
using Lib.Engine.Audio;


using Game;
using Game.Comms;
using Game.Comms.Base;
using Game.Comms.Framework;
using Game.Controllers;
using Game.Controllers.Alliance;
using Game.Controllers.Base;
using Game.Controllers.Fleet;
using Game.Controllers.Quest;
using Game.Descriptor;
using Game.Descriptor.Framework;
using Game.Entity.Base;
using Game.Entity.Area;
using Game.UIControllers.AllianceDialog;
using Game.UIControllers.Relocation;
using Game.UIControllers.WhatsNew;


using Assets.Game.Src.Game.UIControllers.AccountLinking;
using Game.Entity;
using Game.UIControllers.PlayerFeed;

namespace Assets.Game.Src.Game.UIControllers
{
	public class GameEventManager : Singleton<GameEventManager>
	{
		/// <summary>
		/// Event codes compared with tokens[2] of a server event. HandleServerEvent,
		/// CreatePersistentNotification and ResponseOnCoinTransactionEvent each handle their own
		/// subset. A code that no switch lists has no effect in the first two and makes
		/// ResponseOnCoinTransactionEvent return false.
		/// </summary>
		public const string EVENT_LEVELUP = "lu";
		public const string EVENT_PURCHASED_COINS = "pc";
		public const string EVENT_UPGRADECOMPLETE = "uc";
		public const string EVENT_RESEARCHCOMPLETE = "rc";
		public const string EVENT_BLUEPRINTPIECE = "bpp";
		public const string EVENT_BLUEPRINTCOMPLETE = "bpc";
		public const string EVENT_MODULECOMPLETE = "mc";
		public const string EVENT_CONSTRUCTIONCOMPLETE = "cc";
		public const string EVENT_MISSION_COMPLETE = "mis";
		public const string EVENT_HIDE_MISSION = "hmis";
		public const string EVENT_NEW_TIMED_MISSION = "tmis";
		public const string EVENT_FWR_PRIZE_COLLECTED = "zc";
		public const string EVENT_MISSION_PRIZE_SHIP_AWARDED = "psr";
		public const string EVENT_FEEDBATTLEREPORT = "bxr";
		public const string EVENT_MODULEEDITCOMPLETE = "ec";
		public const string EVENT_FLEETRETURN = "fr";
		public const string EVENT_RELOCATE_NOTIFICATION = "rln";

		/// <summary>
		/// Reasons passed to SpawnRelocationFailedDialog to pick its message; only
		/// HandleShowBaseRelocate produces them. RELOCATE_FAIL_DISABLED has no case in that switch,
		/// so it gets the default unavailable text, the same as any unknown reason.
		/// </summary>
		private const string RELOCATE_FAIL_FLEETOUT = "fleetout";
		private const string RELOCATE_FAIL_INPROGRESS = "inprogress";
		private const string RELOCATE_FAIL_DISABLED = "disabled";
		private const string RELOCATE_FAIL_EVENT = "event";

		/// <summary>
		/// In a stored alliance event, persistTokens[3] is written to the feedBuilder's "tag" key
		/// and persistTokens[4] to its "name" key before the texts are processed.
		/// </summary>
		public const string EVENT_ALLIANCE_CREATED = "cr";
		public const string EVENT_ALLIANCE_JOINED = "j";
		public const string EVENT_ALLIANCE_LEFT = "lf";
		public const string EVENT_ALLIANCE_KICKED = "ki";
		
		public const string EVENT_RELOCATE_SHOW = "sr";
		public const string EVENT_RELOCATE_COMPLETE = "rlc";
		public const string EVENT_RELOCATE_CONFIRM = "rlm";
		public const string EVENT_RECEIVED_FILTERED_PLANET_LIST_FOR_RELOCATION = "fpl";

		public const string EVENT_LANGUAGE_CHANGED = "lang";

		public const string EVENT_EQUIP_DENIED = "eqd";		// evt,<editHullId>,eqd: the last EquipToHull refused

		/// <summary>
		/// Coin-store codes, handled only by ResponseOnCoinTransactionEvent.
		/// EVENT_CANCELCOINTRANSACTION and EVENT_CLOSECOINSSTORE share one branch that closes the
		/// store without the completion step. EVENT_COINTRANSACTIONCOMPLETE runs the completion
		/// step before closing.
		/// </summary>
		public const string EVENT_OPENCOINSSTORE = "bc";
		public const string EVENT_CLOSECOINSSTORE = "bcc";
		public const string EVENT_COINTRANSACTIONCOMPLETE = "ctc";
		public const string EVENT_CANCELCOINTRANSACTION = "cct";

		public const string EVENT_BULK_PURCHASE_RESOURCES = "bps";

		private static Logger log = Log.GetLoggerForClass(typeof(GameEventManager));
		/// <summary>
		/// Duration given to SetRelocateTimeoutTimer right after the relocate request is sent from
		/// the confirmation popup. If the completion event has not stopped the process by the time
		/// it finishes, OnRelocateTimeOutTimerComplete closes the blocker dialog.
		/// </summary>
		private const int RELOCATE_TIMEOUT_DELAY = 305;
		/// <summary>
		/// Locale token from the last EVENT_RELOCATE_SHOW (tokens[7]). It prefixes every
		/// FilterFriendsPlanetsListForRelocation request, so the friend and alliance filters depend
		/// on HandleShowBaseRelocate having run earlier in the flow; until then it is empty.
		/// </summary>
		private string mLocale = string.Empty;
		/// <summary>
		/// Countdown processes for the free and instant relocation times and for the
		/// server-response timeout. Each is disposed and set back to null when it finishes or is
		/// replaced, so null means that timer is not running.
		/// </summary>
		private ProgressProcess mRelocateFreeProcess;
		private ProgressProcess mRelocateInstProcess;
		private ProgressProcess mRelocateTimeOutProcess;
		/// <summary>
		/// Gate for sounds and the level-up toast. While it is false, stored events replayed at
		/// start-up still create notifications and feed entries but stay silent. It is set from
		/// outside through the property and reset by OnDispose.
		/// </summary>
		private bool mInitialPersistentEventsReceived = false;
		/// <summary>
		/// Set by QueryNewUserSale before its request is sent, so the sale is queried at most once
		/// per session even if the request fails. OnDispose clears it for the next session.
		/// </summary>
		private bool mNewUserHasBeenQueried = false;
		/// <summary>
		/// Built lazily on the first mission-complete event and kept. Its DelayIncrease is set only
		/// once, and every later mission sound reuses the same SoundInitParams.
		/// </summary>
		private SoundInitParams mSoundInitParams_MissionComplete;


		/// <summary>
		/// These private properties read the RootView singleton on every access instead of caching
		/// the result. Each one returns whatever controller, view, connection or state RootView
		/// holds at that moment, so a value can change between two reads in the same method.
		/// </summary>
		HUDNotificationManager HUDNotificationManager
		{
			get
			{
				return Singleton<global::Game.Entity.RootView>.Inst.NotificationManager;
			}
		}

		FeedManager FeedManager
		{
			get
			{
				return Singleton<global::Game.Entity.RootView>.Inst.FeedManager;
			}
		}

		BaseController BaseController
		{
			get
			{
				return Singleton<RootView>.Inst.BaseControl;
			}
		}

		CommonView CurrentView
		{
			get
			{
				return Singleton<RootView>.Inst.CurrentView;
			}
		}

		RootView.ViewType CurrentViewType
		{
			get
			{
				return Singleton<RootView>.Inst.CurrentViewType;
			}
		}

		RootView.TutorialStateType TutorialState
		{
			get
			{
				return Singleton<RootView>.Inst.TutorialState;
			}
		}

		bool BaseInCombat
		{
			get
			{
				return Singleton<RootView>.Inst.BaseInCombat;
			}
		}

		BaseGatewayConnection BaseComms
		{
			get
			{
				return Singleton<RootView>.Inst.BaseComms;
			}
		}

		AllianceController AllianceController
		{
			get
			{
				return Singleton<RootView>.Inst.AllianceControl;
			}
		}

		int PlayerLevel
		{
			get
			{
				return Singleton<RootView>.Inst.PlayerLevel;
			}
		}

		FrameworkGatewayConnection FrameworkComms
		{
			get
			{
				return Singleton<RootView>.Inst.FrameworkComms;
			}
		}

		GameController CurrentController
		{
			get
			{
				return Singleton<RootView>.Inst.CurrentController;
			}
		}

		/// <summary>
		/// Read by HandleServerEvent and CreatePersistentNotification to decide whether sounds and
		/// the level-up toast play. Written only through this setter and by OnDispose.
		/// </summary>
		public bool InitialPersistentEventsReceived
		{
			get { return mInitialPersistentEventsReceived; }
			set { mInitialPersistentEventsReceived = value; }
		}

		/// <summary>
		/// True when the primary login type from GameLoginController is SocialNetwork.guest.
		/// Checked after level-ups, after a completed coin purchase and before friend relocation,
		/// where a guest is offered the account upgrade instead.
		/// </summary>
		public bool IsGuest()
		{
			return Singleton<global::Game.Accounts.GameLoginController>.Inst.PrimaryLoginType == SocialNetwork.guest;
		}

		public bool NewUserHasBeenQueried
		{
			get { return mNewUserHasBeenQueried; }
			set { mNewUserHasBeenQueried = value; }
		}

		/// <summary>
		/// Kept so that a coin purchase can force-close the new-user sale notification.
		/// OnNUSNotificationDismiss sets it back to null.
		/// </summary>
		HUDNotificationItem mNUSNotificationItem = null;
		/// <summary>
		/// The single base-under-attack alert. CreateBaseBattleNotification replaces it and
		/// OnBattleNotificationDismiss clears it.
		/// </summary>
		HUDNotificationItem mBaseBattleHudNotification = null;
		/// <summary>
		/// Mission-complete HUD items. They are found again by NoteType "Mission" + mission id, so
		/// EVENT_HIDE_MISSION, a click on the item and RemoveMissionsFromNotifications can close or
		/// drop them.
		/// </summary>
		List<HUDNotificationItem> mMissionItems = new List<HUDNotificationItem>();
		/// <summary>
		/// Fleet-in-combat HUD items keyed by fleet id. The key check in BattleInitiated keeps one
		/// alert per fleet until BattleEnd or ClearAllBattleNotifications removes it.
		/// </summary>
		Dictionary<string, HUDNotificationItem> mBattleItems = new Dictionary<string, HUDNotificationItem>();

		/// <summary>
		/// Non-null while a level-up has scheduled the upgrade prompt. OnGuestLevelUp refuses to
		/// schedule a second one, and PromptUserToUpgradeFromGuest disposes it and sets it back to
		/// null through SafeUnregisterAndDispose.
		/// </summary>
		global::Game.UIControllers.AccountLinking.GuestUpgradeSpawnerProcess mGuestUpgradeSpawnerProcess = null;

		public bool IsDesktop { get { return false; } }

		/// <summary>
		/// Dispatches a live server event by its code in tokens[2]; unknown codes have no effect.
		/// EVENT_HIDE_MISSION and EVENT_LANGUAGE_CHANGED read tokens[3], and the relocation
		/// handlers read further, so a short array throws IndexOutOfRangeException for those codes.
		/// EVENT_MISSION_COMPLETE accepts any number of mission ids from tokens[3] on, including
		/// none.
		/// </summary>
		public void HandleServerEvent(string[] tokens)
		{
			switch (tokens [2]) {
			case EVENT_MISSION_COMPLETE:				// Mission complete
				// Without both the HUD and feed managers nothing is done, the sound check
				// included.
				if (HUDNotificationManager != null && FeedManager != null) {
					bool playCompleteSound = false;
					if (CurrentController != null) {
						// Each token from index 3 on is a mission id, handled in order. For
						// example, with trailing tokens "m1" and "m2", each id whose
						// "missions.<id>" context and MissionsController both exist is reported
						// through SeeCompletedMission with the controller's id.
						for (int i = 3; i < tokens.Length; ++i) {
							//Get the controller from the DB. Then get the context from the controller for the mission
							StringBuilder sb = StringUtil.EmptyStringBuilder;
							// The builder's Length is set to 0 before appending, so the path
							// starts from an empty builder whatever it held before.
							sb.Length = 0;
							string missionDBPath = sb.Append ("missions.").Append (tokens [i]).ToString ();
							Context missionContext = Context.Root.Get (missionDBPath);
							MissionsController missionController = CurrentController.FindFirstObj<MissionsController> ();

							if (missionController != null && missionContext != null) {
								Singleton<global::Game.Entity.RootView>.Inst.BaseComms.SeeCompletedMission (missionController.Id, tokens [i]);

								if(IsDesktop)
								{
									string popupMessageKey = StringUtil.EmptyStringBuilder.Append ("Mission").Append (tokens [i]).ToString ();
									Call clickCallback = null;
									bool shouldBoostPriority = false;
									bool hideCloseButton = true;
									if(tokens[i].StartsWith("SCRIPT_") == false || TutorialState == RootView.TutorialStateType.Inactive)
									{
										clickCallback = Call.Make<string>(this.OnMissionCompleteClick, tokens[i]);
										shouldBoostPriority = true;
										hideCloseButton = false;
									}
									HUDNotificationItem hudItem = HUDNotificationManager.AddNotification(
										popupMessageKey,
										"mission." + tokens[i],
										Context.Root.Process("[/s.notification_MissionComplete_upper]"),
										missionContext.Process("[name]"),
										true,
										shouldBoostPriority,
										true,
										hideCloseButton,
										Time.time,
										"Base",
										20,
										clickCallback);

									if(hudItem != null)
									{
										mMissionItems.Add(hudItem);
									}
									playCompleteSound = true;
								}
								else
								{
									//Get state field
									Context mission = missionController.CurrentContext.Get (tokens [i]);
									string state = string.Empty;
									// The mission state decides the sound: any state except
									// "claim" or "hide" turns it on. The flag is overwritten for
									// every mission whose state can be read, so the last such
									// mission wins. With "m1" in state "active" and "m2" in state
									// "claim", no sound plays. A mission without a readable state
									// leaves the flag unchanged.
									if (mission.TryGetValue ("state", out state))
										playCompleteSound = state != "claim" && state != "hide";
								}
							}
						}
					}

					if (mSoundInitParams_MissionComplete == null)
					{
						mSoundInitParams_MissionComplete = Singleton<AudioEngine>.Inst.GetSoundFromBankName("uimissioncomplete", null);
						mSoundInitParams_MissionComplete.DelayIncrease = 3000; // Delay between missions
					}

					// Both conditions must hold. Completions that arrive before the initial stored
					// events have been received stay silent even when their state would allow the
					// sound.
					if (mInitialPersistentEventsReceived && playCompleteSound)
					{
						Singleton<AudioEngine>.Inst.Play(mSoundInitParams_MissionComplete);
					}
				}
				break;
			
			case EVENT_HIDE_MISSION:				// Hide mission
				// Only the first matching mission item, searching from the end, is closed; see
				// RemoveMissionNotification.
				RemoveMissionNotification(tokens[3]);
				break;

			// Each relocation handler gets the whole token array and reads fixed positions from
			// tokens[3] on. They open, advance or close the dialog tagged "RelocationBlocker" that
			// QueryRelocate and PurchaseRelocate queue.
			case EVENT_RELOCATE_SHOW:
				HandleShowBaseRelocate(tokens);
				break;
			
			case EVENT_RELOCATE_COMPLETE:
				HandleRelocateComplete(tokens);
				break;
			
			case EVENT_RELOCATE_CONFIRM:
				HandleRelocationConfirmation(tokens);
				break;

			case EVENT_RECEIVED_FILTERED_PLANET_LIST_FOR_RELOCATION:
				HandleReceivedFilteredPlanetListForRelocation(tokens);
				break;
			
			case EVENT_LANGUAGE_CHANGED:
				// The new language arrives in tokens[3] and is handed to RootView.
				Singleton<global::Game.Entity.RootView>.Inst.ResponseOnSetLanguage(tokens[3]);
				break;

			case EVENT_EQUIP_DENIED:
				// A static call on HullSlotGroup; nothing past the code is read here, although the
				// event carries a hull id in tokens[1].
				global::Game.UIControllers.ShipFactory.Components.HullSlotGroup.DenyEquip();
				break;
			}
		}

		/// <summary>
		/// Handles coin-store events and returns false for any other code, so the caller can tell
		/// the event was not handled here. tokens[1] carries the id passed to LoadBuyCoinsDialog or
		/// LoadBulkBuyResources.
		/// </summary>
		public bool ResponseOnCoinTransactionEvent(string[] tokens)
		{
			switch (tokens[2])
			{
			case EVENT_OPENCOINSSTORE:
				GameEventManager.Inst.LoadBuyCoinsDialog(tokens[1]);
				return true;
			case EVENT_COINTRANSACTIONCOMPLETE:
				GameEventManager.Inst.CoinTransactionComplete();
				return true;
			case EVENT_CANCELCOINTRANSACTION:
			case EVENT_CLOSECOINSSTORE:
				GameEventManager.Inst.CloseCoinStoreUI(false);
				return true;
			case EVENT_BULK_PURCHASE_RESOURCES:
				GameEventManager.Inst.LoadBulkBuyResources(tokens[1]);
				return true;
			default:
				return false;
			}
		}
	
		#region COIN PURCHASES
		/// <summary>
		/// The open coin-store dialog. While it is non-null, OpenBuyCoinsDialog does nothing and
		/// CloseCoinStoreUI has a dialog to close.
		/// </summary>
		private global::Game.UIControllers.BuyCoins.BuyCoinsDialogController mBuyCoinsUI = null;
		/// <summary>
		/// Asks the server for the store only when no store is open and the base connection exists.
		/// In combat it shows the "buac" message box instead. The dialog itself opens only through
		/// LoadBuyCoinsDialog, which is reached from EVENT_OPENCOINSSTORE in
		/// ResponseOnCoinTransactionEvent.
		/// </summary>
		public void OpenBuyCoinsDialog()
		{
			if (mBuyCoinsUI == null && BaseComms != null)
			{
				if (BaseInCombat == false)
				{
					BaseComms.CoinStore();
				}
				else
				{
					// Uses the context-string overload of AddPopupDialog, so the popup content
					// comes from the context at "/dialog.messagebox.buac" and there is no click
					// callback.
					AddPopupDialog("buac", "/dialog.messagebox.buac", null);
				}
			}
		}

		private void LoadBuyCoinsDialog(string id)
		{
			Singleton<UIManager>.Inst.QueueDialog("Buy Coins", "UIAssets/Prefabs/BuyCoins/BuyCoinsDialog.prefab", Call<GameObject>.Make<string>(OnBuyCoinsDialogLoaded, id), 35, 10);
		}

		/// <summary>
		/// The resource highlight needs four things: the id names a context under the base
		/// controller, the BuyCoinsController reports a current transaction other than -1, and that
		/// context holds both "rid" and "r". The two out values only serve this check. With id
		/// null, no highlight is shown.
		/// </summary>
		private void OnBuyCoinsDialogLoaded(GameObject dialog, string id)
		{
			var buyCoinsController = BaseController.FindFirstObj<BuyCoinsController>();
			DebugUtils.Assert(buyCoinsController != null, "Buy coins controller is null");

			var transactionContext = id == null ? null : BaseController.CurrentContext.Exists(id) as Context;
			string requirementId, resourceId;
			bool showResourceHighlight = transactionContext != null
				&& buyCoinsController.GetCurrentTransactionId() != -1
				&& transactionContext.TryGetValue("rid", out requirementId)
				&& transactionContext.TryGetValue("r", out resourceId);
			
			DebugUtils.Assert(mBuyCoinsUI == null, "Buy coins UI is null");
			mBuyCoinsUI = dialog.GetComponent<global::Game.UIControllers.BuyCoins.BuyCoinsDialogController>();
			// The close handler clears the field only if it still points at this dialog. A late
			// close event from an older dialog therefore cannot drop the reference to a newer one.
			mBuyCoinsUI.OnDialogClosed += () => {
				if (mBuyCoinsUI != null && mBuyCoinsUI.gameObject == dialog)
					mBuyCoinsUI = null;
			};

			mBuyCoinsUI.Init(buyCoinsController, showResourceHighlight);
		}

		private void CoinTransactionComplete()
		{
			CloseCoinStoreUI (true);
		}

		/// <summary>
		/// completed is true only when called from CoinTransactionComplete. In that case the dialog
		/// is told first and a guest is offered the account upgrade. Both paths close the dialog
		/// and clear the field; if no store is open, nothing happens.
		/// </summary>
		private void CloseCoinStoreUI(bool completed)
		{
			if (mBuyCoinsUI != null)
			{
				if (completed)
				{
					mBuyCoinsUI.OnCompleted();
					if(Singleton<GameEventManager>.Inst.IsGuest())
					{
						Singleton<GameEventManager>.Inst.PromptUserToUpgradeFromGuest();
					}
				}

				mBuyCoinsUI.Close();
				mBuyCoinsUI = null;
			}
		}
		#endregion

		#region Bulk Buy Coin/Resources
		/// <summary>
		/// Looks up the purchaser controller by the id from tokens[1]. A missing controller logs an
		/// error and shows nothing. The same id is bound into the button callback, which looks the
		/// controller up again when a button is pressed.
		/// </summary>
		private void LoadBulkBuyResources(string id)
		{
			global::Game.Controllers.Base.BuyBulkResourcesController controller = BaseController.FindObj<BuyBulkResourcesController>(id);
			if (controller == null)
			{
				log.Error("Unable to open bulk buy resources as controller is null");
				return;
			}

			// OnBulkBuyResourcesPress compares the pressed button's name with these ids; "ok"
			// confirms the purchase and "cancel" declines it.
			GenericPopupDialogController.ButtonSetup[] buttonSetup = new GenericPopupDialogController.ButtonSetup[]
			{
				new GenericPopupDialogController.ButtonSetup { buttonType = GenericPopupDialogController.ButtonType.GenBlue, id = "ok", label = "[/s.dialog_confirmresourcepurchase_visual_accept_value]" },
				new GenericPopupDialogController.ButtonSetup { buttonType = GenericPopupDialogController.ButtonType.GenBlue, label = "[/s.dialog_confirmresourcepurchase_visual_cancel_value]", id = "cancel" }
			};

			//Coins
			int coinsTotal = 0;

			//Resource
			int resCost = 0;
			int resTotal = 0;
			// Default text colour. It is replaced by the second colour only when both the coin
			// balance and the cost can be read and the cost is higher, for example 40 coins
			// against a cost of 50. If either value is missing, the default stays.
			string textColour = "#ffb659";

			// Different colours depending on whether player can afford or not
			if (Context.Root.TryGetValue<int>("/instances.base.Coins.cur", out coinsTotal)
				&& controller.CurrentContext.TryGetValue<int>("resCost", out resCost) 
				&& resCost > coinsTotal)
			{
				textColour = "#ff5959";
			}
			controller.CurrentContext.TryGetValue<int>("totalRes", out resTotal);
			// The colour, resource total and cost go into Context.Scratch, and the body template
			// below is processed against Context.Scratch. These values must therefore be set
			// before the Process call.
			Context.Scratch["s0"] = textColour;
			Context.Scratch["i0"] = resTotal;		
			Context.Scratch["i1"] = resCost;
			// Research purchasers also show the research level in the title.
			string resTypeString;
			// When the purchaser has a research item level, the title adds that level. Both
			// branches differ only in the title template.
			if (controller.CurrentContext.TryGetValue<string>("purchaserType.researchItem.level", out resTypeString))
			{
				AddPopupDialog(
					"BULK_BUY_RESOURCES",
					controller.CurrentContext.Process ("[purchaserType.name:U] [purchaserType.researchItem.level:L]"),
					Context.Scratch.Process ("[/s.dialog_confirmresourcepurchase_visual_body_value]"),
					buttonSetup,
					Call<GameObject>.Make<string>(OnBulkBuyResourcesPress, id),
					true);
			}
			else
			{
				AddPopupDialog(
					"BULK_BUY_RESOURCES",
					controller.CurrentContext.Process("[purchaserType.name:U]"),
					Context.Scratch.Process ("[/s.dialog_confirmresourcepurchase_visual_body_value]"),
					buttonSetup,
					Call<GameObject>.Make<string>(OnBulkBuyResourcesPress, id),
					true);
			}
		}

		/// <summary>
		/// Runs when a popup button is pressed. "ok" accepts the purchase, and any other name calls
		/// AcceptPurchase(false). If the controller has gone away since the popup opened, only an
		/// error is logged.
		/// </summary>
		private void OnBulkBuyResourcesPress(GameObject button, string id)
		{
			global::Game.Controllers.Base.BuyBulkResourcesController controller = BaseController.FindObj<BuyBulkResourcesController>(id);
			if (controller == null)
			{
				log.Error("Accept purchase of bulk buy resources as controller is null");
				return;
			}

			DebugUtils.Assert(button.name == "ok" || button.name == "cancel", "Bulk buy resources button is invalid: ", button.name);
			controller.AcceptPurchase(button.name == "ok");
		}
		#endregion
		

		/// <summary>
		/// -1 means no level has been recorded yet. While it is -1, OnGuestLevelUp skips the
		/// threshold check and only records the new level.
		/// </summary>
		int mPreviousLevel = -1;
		/// <summary>
		/// Levels at which a guest is prompted to link the account. A level-up that crosses several
		/// of them still schedules only one prompt.
		/// </summary>
		int[] mGuestUpgradePromptLevels = new int[]{ 5, 10, 20 };
		int PreviousLevel
		{
			get { return mPreviousLevel; }
			set { mPreviousLevel = value; }
		}

		/// <summary>
		/// Turns one stored event into a HUD notification, a feed entry, both or neither.
		/// persistTokens[1] is a numeric server timestamp, persistTokens[2] is "0" when the event
		/// must not be added to the feed, and eventTokens[1] is the controller id bound to most
		/// click handlers. eventTokens[2] selects the case, and the code's own arguments start at
		/// eventTokens[3].
		/// </summary>
		public void CreatePersistentNotification(string[] persistTokens, string[] eventTokens)
		{
			string controllerId = eventTokens [1];
			// With no HUD or feed manager the event is dropped entirely, not queued.
			if (HUDNotificationManager != null && FeedManager != null) {
				// ServerTimeStampToFloat divides by 1000, so "1500" gives 1.5f. A non-numeric
				// stamp makes long.Parse below throw FormatException, where the float conversion
				// would have returned 0.
				float time = ServerTimeStampToFloat (persistTokens [1]);
				long timeInLong = long.Parse (persistTokens [1]);
				// An event counts as read when its time is not after the base controller's
				// LastFeedReadTime. Read events skip the HUD notification and sounds but can still
				// be added to the feed.
				bool isRead = timeInLong <= BaseController.LastFeedReadTime;
				bool addToFeed = persistTokens [2] != "0"; //If it wasnt generated by the server (like a ViewFleet event), we dont want to save it unless we feed it ourselves.
				switch (eventTokens [2]) {
				case EVENT_LEVELUP:		//Level Up
					{
						// Most cases share the feedBuilder context. Each case clears the keys it
						// is about to set, so values from an earlier event are not left in the
						// texts.
						Context levelUpContext = Context.Root.Get ("dialog.notificationController.feedBuilder");
						string levelStr = eventTokens [3];
						int levelInt = 0;
						// A level that does not parse leaves levelInt at 0, while levelStr still
						// goes into the texts unchanged.
						int.TryParse (levelStr, out levelInt);

						log.Info("CreatePersistentNotification: EVENT_LEVELUP - New Level - ", levelStr, " | isRead - ", isRead);
						levelUpContext.ClearData ("level");
						levelUpContext ["level"] = levelStr;

						if (isRead == false) {
							HUDNotificationManager.AddNotification ("Player", "levelup", Context.Root.Process ("[/s.notification_LevelUp_upper]"),
							                                        levelUpContext.Process ("[/s.notification_LevelUp_lower]"), true, true, true, false, time, "Base", 15);
							// The toast and sound wait until the initial stored events have been
							// received, so a level-up replayed at start-up only adds the HUD item.
							if (mInitialPersistentEventsReceived)
							{
								Singleton<UIManager>.Inst.QueueSimpleToast("LEVEL UP", "UIAssets/Prefabs/Toasts/ToastAnimations/LevelUpToast", 5, null);
								Singleton<AudioEngine>.Inst.Play(Singleton<AudioEngine>.Inst.GetSoundFromBankName ("uilevelup", null));
							}

							log.Info("Previous recorded level: ", PreviousLevel, " | Is Guest: ",  IsGuest());
							// With no recorded level, the previous level comes from eventTokens[4]
							// when it is present, and int.Parse throws if it is not a number. If
							// the event has no fifth token, nothing is recorded and this event
							// cannot lead to a guest prompt.
							if (PreviousLevel == -1)
							{
								if (eventTokens.Length > 4)
								{
									PreviousLevel = int.Parse( eventTokens[4] );
									
									// On a fresh level up, the previous level will not be set! 
									if(IsGuest())
										OnGuestLevelUp(levelInt);
								}
							}
							else
							{
								// For a guest, a previous level of 9 and a new level of 10 crosses
								// the threshold 10 and schedules the upgrade prompt.
								if(IsGuest())
									OnGuestLevelUp(levelInt);
							}
						}
						// The feed entry is added whether or not the event was already read.
						if (addToFeed) {
							FeedManager.AddFeedData ("Player", levelUpContext.Process ("[/s.feed_BaseLevel]"), timeInLong);
						}
					}
					break;
				case EVENT_PURCHASED_COINS:			//Purchased Coins
					{
						// A coin purchase closes the new-user sale notification before anything
						// else, even before the amount is parsed.
						CloseNUSNotification();     
						Context purchaseCoinsContext = Context.Root.Get ("dialog.purchaseCoinsEvt");
						// int.Parse throws for a non-numeric amount, which ends the case before
						// anything is shown.
						purchaseCoinsContext["amount"] = int.Parse (eventTokens [3]);
						if (isRead == false) {
							string line1 = purchaseCoinsContext.Process ("[/s.unity_purchased_coins_event_line1]");
							string line2 = purchaseCoinsContext.Process ("[/s.unity_purchased_coins_event_line2]");
							HUDNotificationManager.AddNotification ("PurchaseCoins", "purchasedCoins",
							                                        line1, line2, true, true, true, false, time, "Base,Planet,Sector", 15);
						}
						if (addToFeed) {
							FeedManager.AddFeedData ("PurchaseCoins", purchaseCoinsContext.Process ("[/s.unity_purchased_coins_feed]"), timeInLong);
						}
					}
					break;
				case EVENT_RESEARCHCOMPLETE:			//Research
					{
						StringBuilder sb = StringUtil.EmptyStringBuilder;
						sb.Length = 0;
						// The research item of the controller in eventTokens[3] supplies the
						// texts, while the click handlers get eventTokens[1]. Nothing is shown if
						// the research context is missing.
						string controllerDBPath = sb.Append ("objects.").Append (eventTokens [3]).Append (".researchItem").ToString ();
						Context researchContext = Context.Root.Get (controllerDBPath);
						if (researchContext != null) {
							if (addToFeed) {
								// OnResearchCompleteClick opens the research dialog only for a
								// module that is healthy, powered and not being built or refitted.
								FeedManager.AddFeedData ("Research", researchContext.Process ("[/s.feed_ResearchComplete]"), timeInLong, Call.Make<string>(OnResearchCompleteClick, controllerId));
							}
							if (isRead == false) {
								HUDNotificationManager.AddNotification ("Research", "research." + eventTokens [3],
								                                        researchContext.Process ("[/s.notification_ResearchComplete_upper]"),
								                                        researchContext.Process ("[/s.notification_ResearchComplete_lower]"),
								                                        true, true, true, false, time, "Base", 20, Call.Make<string>(OnResearchCompleteClick, controllerId));

								if (mInitialPersistentEventsReceived) {
									Singleton<AudioEngine>.Inst.Play(Singleton<AudioEngine>.Inst.GetSoundFromBankName("uiresearchcomplete", null));
								}
							}
						}
					}
					break;
				case EVENT_UPGRADECOMPLETE:			//Facility
					{
						// The module's tag picks the feed text. "Outpost" uses the bridge upgrade
						// string and every other tag the generic one; the HUD texts and the sound
						// are the same in both branches.
						string moduleTag = Context.Root.Process (StringUtil.EmptyStringBuilder.Append ("[objects.").Append (eventTokens [3]).Append (".tag]").ToString ());
						Context feedContext = Context.Root.Get("dialog.notificationController.feedBuilder");
						feedContext.ClearData("name");
						feedContext.ClearData("level");
						feedContext["name"] = Context.Root.Process(StringUtil.EmptyStringBuilder.Append("[objects.").Append(eventTokens[3]).Append(".name]").ToString());
						// The new level comes from persistTokens[3], not from the event tokens,
						// and is formatted with StringUtil.FormatRomanNumeralStr.
						feedContext["level"] = StringUtil.FormatRomanNumeralStr(persistTokens[3]);

						if (moduleTag == "Outpost") {		//Base Level Up
							if (addToFeed) {
								// Feed clicks go through OnClosePlayerSettingsAndLocateModule,
								// which closes the player settings dialog (the one given
								// FeedManager in OnPlayerSettingsDialogLoaded) before locating the
								// module. HUD clicks call LocateModule directly.
								FeedManager.AddFeedData ("Building", feedContext.Process ("[/s.feed_BridgeUpgradeComplete]"), timeInLong, Call.Make<string>(OnClosePlayerSettingsAndLocateModule, controllerId));
							}
							if (isRead == false) {
								HUDNotificationManager.AddNotification ("Building", "upgrade." + eventTokens [3],
								                                        Context.Root.Process ("[/s.notification_UpgradeComplete_upper]"),
								                                        feedContext.Process ("[/s.notification_UpgradeComplete_lower]"),
								                                        true, true, true, false, time, "Base", 20, Call.Make<string, bool>(LocateModule, controllerId, false));
								if (mInitialPersistentEventsReceived) {
									Singleton<AudioEngine>.Inst.Play(Singleton<AudioEngine>.Inst.GetSoundFromBankName("uimoduleupgradecomplete", null));
								}
							}

						} else {									//Module
							if (addToFeed) {
								FeedManager.AddFeedData ("Building", feedContext.Process ("[/s.feed_UpgradeComplete]"), timeInLong, Call.Make<string>(OnClosePlayerSettingsAndLocateModule, controllerId));
							}
							if (isRead == false) {
								HUDNotificationManager.AddNotification ("Building", "upgrade." + eventTokens [3],
								                                        Context.Root.Process ("[/s.notification_UpgradeComplete_upper]"),
								                                        feedContext.Process ("[/s.notification_UpgradeComplete_lower]"),
								                                        true, true, true, false, time, "Base", 20, Call.Make<string, bool>(LocateModule, controllerId, false));

								if (mInitialPersistentEventsReceived) {
									Singleton<AudioEngine>.Inst.Play(Singleton<AudioEngine>.Inst.GetSoundFromBankName("uimoduleupgradecomplete", null));
								}
							}
						}
					}
					break;
				case EVENT_MODULECOMPLETE://Module Complete
					{
						// Module completion sets only the feedBuilder's "name" key and uses a
						// shorter priority value than the upgrade case.
						Context feedContext = Context.Root.Get("dialog.notificationController.feedBuilder");
						feedContext.ClearData("name");
						feedContext["name"] = Context.Root.Process(StringUtil.EmptyStringBuilder.Append("[objects.").Append(eventTokens[3]).Append(".name]").ToString());

						if (addToFeed) {
							FeedManager.AddFeedData("Building", feedContext.Process("[/s.feed_ConstructionComplete]"), timeInLong, Call.Make<string>(OnClosePlayerSettingsAndLocateModule, controllerId));
						}
						if (isRead == false) {
							HUDNotificationManager.AddNotification ("Building", "construct." + eventTokens [3],
							                                        Context.Root.Process ("[/s.notification_ConstructionComplete_upper]"),
							                                        feedContext.Process ("[/s.notification_ConstructionComplete_lower]"),
							                                        true, true, true, false, time, "Base", 6, Call.Make<string, bool>(LocateModule, controllerId, false));
							if (mInitialPersistentEventsReceived) {
								Singleton<AudioEngine>.Inst.Play(Singleton<AudioEngine>.Inst.GetSoundFromBankName("uimodulebuildcomplete", null));
							}
						}
					}
					break;
				// An edit produces only a HUD notification; no feed entry is made even when
				// addToFeed is true.
				case EVENT_MODULEEDITCOMPLETE: //Edit Module Complete
					{
						string moduleName = Context.Root.Process(StringUtil.EmptyStringBuilder.Append("[objects.").Append(eventTokens[3]).Append(".name]").ToString());
						Context feedContext = Context.Root.Get("dialog.notificationController.feedBuilder");
						feedContext.ClearData("name");
						feedContext["name"] = moduleName;

						if (isRead == false) {
							HUDNotificationManager.AddNotification("Building", "construct." + eventTokens[3],
							                                       Context.Root.Process("[/s.notification_ModuleConfigComplete_upper]"),
							                                       feedContext.Process("[/s.notification_ConstructionComplete_lower]"),
							                                       true, true, true, false, time, "Base", 6, Call.Make<string, bool>(LocateModule, controllerId, false));
							if (mInitialPersistentEventsReceived) {
								Singleton<AudioEngine>.Inst.Play(Singleton<AudioEngine>.Inst.GetSoundFromBankName("uimodulebuildcomplete", null));
							}
						}
					}
					break;
				// For this event the mission id is in eventTokens[4]. No feed entry is made, and a
				// click opens the missions dialog at that mission.
				case EVENT_NEW_TIMED_MISSION:
					{
						if (isRead == false) {
							string missionName = Context.Root.Process (StringUtil.EmptyStringBuilder.Append ("[missions.").Append (eventTokens [4]).Append (".name]").ToString ());
							HUDNotificationManager.AddNotification("Mission", "DailyMission",
							                                       Context.Root.Process ("[/s.notification_DailyMission_upper]"), missionName,
							                                       true, false, true, false, time, "Base,Planet,Sector", 4, Call.Make<string>(OnNewDailyMissionClick, eventTokens [4]));
						}
					}
					break;
				case EVENT_BLUEPRINTPIECE:			//Blueprint Piece
					{
						StringBuilder sb = StringUtil.EmptyStringBuilder;
						sb.Length = 0;
						// Both blueprint cases use "objects.<id>" with the id from eventTokens[3].
						// That path, not the controller id, is bound to
						// OnBlueprintNotificationClick.
						string controllerDBPath = sb.Append ("objects.").Append (eventTokens [3]).ToString ();
						Context blueprintContext = Context.Root.Get (controllerDBPath);
						if (blueprintContext != null) {
							if (addToFeed) {
								// The feed text is the upper notification string followed directly
								// by the blueprint's processed "[name] [level:L]".
								FeedManager.AddFeedData ("Blueprint", Context.Root.Process ("[/s.notification_BlueprintPiece_upper]") + blueprintContext.Process ("[name] [level:L]"), timeInLong, Call.Make<string>(OnBlueprintNotificationClick, controllerDBPath));
							}
							if (isRead == false) {
								HUDNotificationManager.AddNotification ("Blueprint", "blueprintPiece." + eventTokens [3],
								                                        Context.Root.Process ("[/s.notification_BlueprintPiece_upper]"),
								                                        blueprintContext.Process ("[/s.notification_Blueprint_lower]"),
								                                        true, true, true, false, time, "Base,Planet,Sector", 20, Call.Make<string>(OnBlueprintNotificationClick, controllerDBPath)
								                                        );
								if (mInitialPersistentEventsReceived) {
									Singleton<AudioEngine>.Inst.Play(Singleton<AudioEngine>.Inst.GetSoundFromBankName("uiblueprintpiece", null));
								}
							}
						}
					}
					break;
				case EVENT_BLUEPRINTCOMPLETE:		//Blueprint Complete
					{
						StringBuilder sb = StringUtil.EmptyStringBuilder;
						sb.Length = 0;
						string controllerDBPath = sb.Append ("objects.").Append (eventTokens [3]).ToString ();
						Context blueprintContext = Context.Root.Get (controllerDBPath);
						if (blueprintContext != null) {
							if (addToFeed) {
								FeedManager.AddFeedData ("Blueprint", blueprintContext.Process ("[/s.feed_BlueprintComplete]"), timeInLong, Call.Make<string>(OnBlueprintNotificationClick, controllerDBPath));
							}
							if (isRead == false) {
								HUDNotificationManager.AddNotification ("Blueprint", "blueprint." + eventTokens [3],
								                                        Context.Root.Process ("[/s.notification_BlueprintComplete_upper]"),
								                                        blueprintContext.Process ("[/s.notification_Blueprint_lower]"),
								                                        true, false, true, false, time, "Base,Planet,Sector", 20, Call.Make<string>(OnBlueprintNotificationClick, controllerDBPath)
								                                        );	
								if (mInitialPersistentEventsReceived) {
									Singleton<AudioEngine>.Inst.Play(Singleton<AudioEngine>.Inst.GetSoundFromBankName("uiblueprintcomplete", null));
								}
							}
						}
					}
					break;
				case EVENT_CONSTRUCTIONCOMPLETE:			//Ship
					{
						// The ship's name comes from the type of the base instance in
						// eventTokens[3].
						string shipName = Context.Root.Process (StringUtil.EmptyStringBuilder.Append ("[instances.base.").Append (eventTokens [3]).Append (".type.name]").ToString ());
						Context feedContext = Context.Root.Get("dialog.notificationController.feedBuilder");
						feedContext.ClearData("name");
						feedContext["name"] = shipName;
						if (addToFeed) {
							// Feed clicks and HUD clicks use separate handlers with identical
							// bodies. Each handler passes itself as the retry call to the
							// return-to-base confirmation.
							FeedManager.AddFeedData ("Ship", feedContext.Process ("[/s.feed_ShipComplete]"), timeInLong, Call.Make(OnConstructionCompleteFeedClick));
						}
						if (isRead == false) {
							HUDNotificationManager.AddNotification ("Ship", "shipComplete." + eventTokens [3],
							                                        Context.Root.Process ("[/s.notification_ShipComplete_upper]"), feedContext.Process ("[/s.notification_ShipComplete_lower]"),
							                                        true, true, true, false, time, "Base", 20, Call.Make(OnConstructionCompleteClick));
							if (mInitialPersistentEventsReceived) {
								Singleton<AudioEngine>.Inst.Play(Singleton<AudioEngine>.Inst.GetSoundFromBankName("uishipcomplete", null));
							}
						}
					}
					break;
				case EVENT_FLEETRETURN:                         //Fleet return
					{
						// The fleet is looked up by eventTokens[1]. Unlike the other cases, the
						// notification time is Time.time instead of the server stamp.
						if (isRead == false) {
							ProxyFleet fleet = FleetManager.Inst.GetFleetFromBaseId (eventTokens [1]);

							// The sound is positioned at the listener and plays only while the
							// base view is showing.
							if (mInitialPersistentEventsReceived && CurrentView is BaseView) {
								SoundInitParams soundParams = Singleton<AudioEngine>.Inst.GetSoundFromBankName ("uifleetreturned", fleet);
								soundParams.SetPos (Singleton<AudioEngine>.Inst.ListenerPosition);
								Singleton<AudioEngine>.Inst.Play (soundParams);
							}

							HUDNotificationManager.AddNotification ("FleetManagement", "fleetReturn." + eventTokens [1],
							                                        Context.Root.Process ("[/s.notification_FleetReturn_upper]"),
							                                        fleet.CurrentContext.Process ("[/s.notification_FleetReturn_lower]"),
							                                        true, true, true, false, Time.time, "Base,Planet,Combat,Sector", 25, Call.Make<string>(OnFleetReturnedClick, eventTokens [1]));
						}
					}
					break;
				case EVENT_FEEDBATTLEREPORT:			//Battle Report
					{
						StringBuilder sb = StringUtil.EmptyStringBuilder;
						sb.Length = 0;
						// The battle report is the base instance in eventTokens[3]; nothing is
						// shown if it is missing.
						string battleReportDBPath = sb.Append ("instances.base.").Append (eventTokens [3]).ToString ();
						Context battleReportContext = Context.Root.Get (battleReportDBPath);
						if (battleReportContext != null) {
							// The lose templates are the defaults. An unrecognised outcome
							// therefore logs an error and still shows the lose texts, with an
							// empty name.
							string notificationMessageContextTop = "[/s.notification_BattleReport_lose_upper]";
							string notificationMessageContextBottom = "[/s.notification_BattleReport_lose_lower]";
							Context feedContext = Context.Root.Get("dialog.notificationController.feedBuilder");
							feedContext.ClearData("name");

							string winnerNameToken = string.Empty;
							string playerId = string.Empty;
							string outcome = "-1";
							string generalWinnerName = string.Empty;
							string loserToken = string.Empty;
							string otherId = string.Empty;

							battleReportContext.TryGetValue("winnerId", out otherId);
							battleReportContext.TryGetValue("outcome", out outcome);
							battleReportContext.TryGetValue("winnerId", out winnerNameToken);

							otherId = winnerNameToken;

							// "0", "1" and "2" select the lose, win and draw templates. In each
							// case the chosen name has its underscores turned into spaces
							// ("Red_Fleet" becomes "Red Fleet") before it is written to
							// feedContext["name"].
							switch (outcome) {
							case "0":
								notificationMessageContextTop = "[/s.notification_BattleReport_lose_upper]";
								notificationMessageContextBottom = "[/s.notification_BattleReport_lose_lower]";
								if (winnerNameToken == playerId) {	//value is current player
									battleReportContext.TryGetValue ("loser", out generalWinnerName);
									battleReportContext.TryGetValue ("loserId", out otherId);
								} else {
									battleReportContext.TryGetValue ("winner", out generalWinnerName);
								}

								generalWinnerName = generalWinnerName.Replace('_',' ');
								feedContext ["name"] = generalWinnerName;

								break;
							case "1":
								notificationMessageContextTop = "[/s.notification_BattleReport_win_upper]";
								notificationMessageContextBottom = "[/s.notification_BattleReport_win_lower]";
								if (winnerNameToken == playerId) {
									battleReportContext.TryGetValue ("winner", out loserToken);
								} else {
									battleReportContext.TryGetValue ("loser", out loserToken);
									battleReportContext.TryGetValue ("loserId", out otherId);
								}

								loserToken = loserToken.Replace('_',' ');
								feedContext ["name"] = loserToken;
								break;
							case "2":
								notificationMessageContextTop = "[/s.notification_BattleReport_draw_upper]";
								notificationMessageContextBottom = "[/s.notification_BattleReport_draw_lower]";
								if (winnerNameToken == playerId) {
									battleReportContext.TryGetValue ("winner", out generalWinnerName);
								} else {
									battleReportContext.TryGetValue ("loser", out generalWinnerName);
									battleReportContext.TryGetValue ("loserId", out otherId);
								}

								generalWinnerName = generalWinnerName.Replace('_',' ');
								feedContext ["name"] = generalWinnerName;
								break;
							default:
								log.Error("Failed processing battle result [", eventTokens[3], "] -> invalid outcome: ", outcome);
								break;
							}

							if (addToFeed) {
								// The feed text joins the processed upper and lower templates with
								// one space, and otherId is attached to the feed entry as its last
								// argument.
								FeedManager.AddFeedData ("BattleReport", StringUtil.EmptyStringBuilder.Append(feedContext.Process (notificationMessageContextTop)).Append(" ").Append(feedContext.Process (notificationMessageContextBottom)).ToString(), timeInLong, Call.Make<string>(OpenBattleLogWithId, eventTokens [3]), otherId);
							}
							if (isRead == false) {
								HUDNotificationManager.AddNotification ("BattleReport", "battleReport",
								                                        feedContext.Process (notificationMessageContextTop),
								                                        feedContext.Process (notificationMessageContextBottom),
								                                        true, false, true, false, time, "Base,Planet,Sector", 20, Call.Make<string>(OpenBattleLogWithId, eventTokens [3])
								                                        );
							}
						}
					}
					break;
				case EVENT_RELOCATE_NOTIFICATION:
					{
						// The location name shown for the relocation comes straight from
						// eventTokens[3].
						Context feedContext = Context.Root.Get("dialog.notificationController.feedBuilder");
						feedContext.ClearData("name");
						feedContext["name"] = eventTokens [3];

						if (addToFeed) {
							FeedManager.AddFeedData ("Base", feedContext.Process ("[/s.feed_RelocateSuccessful]"), timeInLong, Call.Make(OnRelocateNoteClick));
						}
						if (isRead == false) {
							HUDNotificationManager.AddNotification ("Base", "relocate", Context.Root.Process ("[/s.notification_Relocate_upper]"),
							                                        feedContext.Process ("[/s.notification_Relocate_lower]"),
							                                        true, false, true, true, time, "Base,Planet,Sector", 20, Call.Make(OnRelocateNoteClick));
						}
					}
					break;
				case EVENT_ALLIANCE_CREATED:
					{
						Context feedContext = Context.Root.Get("dialog.notificationController.feedBuilder");
						feedContext.ClearData("name");
						feedContext.ClearData("tag");
						// Created and joined alliance events open the alliance dialog on its
						// "overview" tab when clicked. Kicked and left events have no click
						// action.
						feedContext["tag"] = persistTokens [3];
						feedContext["name"] = persistTokens [4];

						if (addToFeed) {
							FeedManager.AddFeedData ("Alliance", feedContext.Process ("[/s.feed_alliance_PlayerCreatedAlliance]"), timeInLong);
						}
						if (isRead == false) {
							HUDNotificationManager.AddNotification ("Alliance", "allicreate", feedContext.Process ("[/s.notification_alliance_CreateAlliance_upper]"),
							                                        feedContext.Process ("[/s.notification_alliance_Name_lower]"),
							                                        true, true, true, true, time, "Base,Planet,Sector", 2, Call.Make<string>(OnAllianceNotificationClick, "overview"));		//Open alliance dialog.
						}
					}
					break;
				case EVENT_ALLIANCE_JOINED:
					{
						Context feedContext = Context.Root.Get("dialog.notificationController.feedBuilder");
						feedContext.ClearData("name");
						feedContext.ClearData("tag");
						feedContext["tag"] = persistTokens [3];
						feedContext["name"] = persistTokens [4];


						if (addToFeed) {
							FeedManager.AddFeedData ("Alliance", feedContext.Process ("[/s.feed_alliance_PlayerJoinedAlliance]"), timeInLong);
						}
						if (isRead == false) {
							HUDNotificationManager.AddNotification ("Alliance", "allijoin", Context.Root.Process ("[/s.notification_alliance_JoinedAlliance_upper]"),
							                                        feedContext.Process ("[/s.notification_alliance_Name_lower]"),
							                                        true, true, true, true, time, "Base,Planet,Sector", 2, Call.Make<string>(OnAllianceNotificationClick, "overview"));		//Open alliance dialog.
						}
					}
					break;
				case EVENT_ALLIANCE_KICKED:
					{
						Context feedContext = Context.Root.Get("dialog.notificationController.feedBuilder");
						feedContext.ClearData("name");
						feedContext.ClearData("tag");
						feedContext["tag"] = persistTokens [3];
						feedContext["name"] = persistTokens [4];
					
						if (addToFeed) {
							FeedManager.AddFeedData ("Alliance", feedContext.Process ("[/s.feed_alliance_PlayerKickedAlliance]"), timeInLong);
						}
						if (isRead == false) {
							HUDNotificationManager.AddNotification ("Alliance", "allikicked", Context.Root.Process ("[/s.notification_alliance_KickedFromAlliance_upper]"),
							                                        feedContext.Process ("[/s.notification_alliance_Name_lower]"),
							                                        true, true, true, true, time, "Base,Planet,Sector", 2);
						}
					}
					break;
				case EVENT_ALLIANCE_LEFT:
					{
						Context feedContext = Context.Root.Get("dialog.notificationController.feedBuilder");
						feedContext.ClearData("name");
						feedContext.ClearData("tag");
						feedContext["tag"] = persistTokens [3];
						feedContext["name"] = persistTokens [4];
					
						if (addToFeed) {
							FeedManager.AddFeedData ("Alliance", feedContext.Process ("[/s.feed_alliance_PlayerLeftAlliance]"), timeInLong);
						}
						if (isRead == false) {
							HUDNotificationManager.AddNotification ("Alliance", "allileft", Context.Root.Process ("[/s.notification_alliance_LeftAlliance_upper]"),
							                                        feedContext.Process ("[/s.notification_alliance_Name_lower]"),
							                                        true, true, true, true, time, "Base,Planet,Sector", 2);
						}
					}
					break;
				case EVENT_FWR_PRIZE_COLLECTED:
                //reward in transit request
                    string prizeRefPath = string.Empty;
                    Call reclaimCallBack = null;
                    string titleText = string.Empty;
                    // Only the "hl" subtype sets a prize path, a click callback and a title. For
                    // any other value the HUD item gets an empty title and no callback.
                    if(eventTokens[3] == "hl")
                    {
                        prizeRefPath = StringUtil.EmptyStringBuilder.Append("/objects.").Append(eventTokens[4]).ToString();
                        reclaimCallBack = Call.Make(OnConstructionCompleteClick);
                        titleText = Context.Root.Process("[/s.dialog_firstweekrewards_shipawarded_visual_title_value]");
                    }

                    if (isRead == false)
                    {
                        HUDNotificationManager.AddNotification("Reward", "FWRReward_" + eventTokens[4],
                            titleText,
                            string.Empty,
                            true, false, true, false, time, "Base", 2, reclaimCallBack, "UIAssets/Prefabs/UI/HUD/NotificationItemFWR.prefab", prizeRefPath,string.Empty);
                    }
                    if (addToFeed)
                    {
                        // Exists followed by "as Context" gives null for a missing path, so the
                        // feed entry is skipped instead of throwing. The prize's name template is
                        // processed against the prize itself.
                        Context prizeContext = (Context.Root.Exists(prizeRefPath) as Context);
                        string prizeDescr;
                        if (prizeContext != null && prizeContext.TryGetValue<string>("name",out prizeDescr))
                        {
                            prizeDescr = prizeContext.Process(prizeDescr);
                            FeedManager.AddFeedData("FirstWeekRetention", StringUtil.EmptyStringBuilder.Append(titleText).Append(": ").Append(prizeDescr).ToString(), timeInLong, reclaimCallBack, prizeRefPath);
                        }
                    }
                break;
            case EVENT_MISSION_PRIZE_SHIP_AWARDED:
                // Same layout as the prize-collected case, but the object id is in eventTokens[3]
                // and a missing prize logs an error.
                string prizeShipPath = StringUtil.EmptyStringBuilder.Append("/objects.").Append(eventTokens[3]).ToString();
                Call constructionCallBack = Call.Make(OnConstructionCompleteClick);
                string shipAwardedText = Context.Root.Process("[/s.dialog_firstweekrewards_shipawarded_visual_title_value]");
                if(isRead == false)
                {
                    HUDNotificationManager.AddNotification("Reward","FWRReward_" + eventTokens[3],
                        shipAwardedText,
                        string.Empty,
                        true,false,true,false,time,"Base",2, constructionCallBack, "UIAssets/Prefabs/UI/HUD/NotificationItemFWR.prefab", prizeShipPath,string.Empty);
                }
                if (addToFeed)
                {
                    Context prizeContext = (Context.Root.Exists(prizeShipPath) as Context);
                    if (prizeContext == null)
                    {
                        log.Error("prize ref doesn't exist in context: ", prizeShipPath);
                    }
                    else
                    {
                        string prizeName;
                        if (prizeContext.TryGetValue<string>("name", out prizeName))
                        {
                            prizeName = prizeContext.Process(prizeName);
                            FeedManager.AddFeedData("FirstWeekRetention", StringUtil.EmptyStringBuilder.Append(shipAwardedText).Append(": ").Append(prizeName).ToString(), timeInLong, constructionCallBack, prizeShipPath);
                        }
                    }
                }
                break;
                }
			}
		}

		/// <summary>
		/// Opens the research dialog for a module, but returns silently unless its
		/// "/instances.base.&lt;id&gt;" context shows a health of at least 1 and powered equal to
		/// 1, and the module is neither the current build nor the current edit. For example, health
		/// 0.5 or powered 0 does nothing. Outside the base view it asks to return to base and
		/// passes itself as the retry call.
		/// </summary>
		private void OnResearchCompleteClick(string controllerId)
		{
			Context shipLabContext = Context.Root.Get ("/instances.base." + controllerId);

			float health = 0;
			int powered = 0;
			string buildStatus = string.Empty;
			shipLabContext.TryGetValue ("health", out health);
			shipLabContext.TryGetValue ("powered", out powered);
			
			ModuleController curBuildingModule = BaseController.GetCurrentBuildingModule("build");
			ModuleController curEditingModule = BaseController.GetCurrentBuildingModule("edit");

			if (curBuildingModule != null && curBuildingModule.Id == controllerId)
				buildStatus = "building";

			if (curEditingModule != null && curEditingModule.Id == controllerId)
				buildStatus = "refitting";

			if (health < 1f || powered != 1 || buildStatus != string.Empty)
				return;

			if(CurrentViewType == RootView.ViewType.Base && CurrentView is BaseView)
			{
				(CurrentView as BaseView).SpawnResearchDialog (controllerId);
				Singleton<AudioEngine>.Inst.Play(Singleton<AudioEngine>.Inst.GetSoundFromBankName("uibuttonresearch", null));
			}
			else
			{
				SpawnConfirmBaseReturnDialog(Call.Make<string>(OnResearchCompleteClick, controllerId));
			}
		}

		/// <summary>
		/// Closes player settings only when already in the base view, then locates the module.
		/// Outside the base view, LocateModule itself asks to return to base.
		/// </summary>
		private void OnClosePlayerSettingsAndLocateModule(string id)
		{
			if(Singleton<RootView>.Inst.CurrentViewType == RootView.ViewType.Base && (Singleton<RootView>.Inst.CurrentView is BaseView))
			{
				Singleton<UIManager>.Inst.CloseDialogWithTag ("PlayerSettings");
			}

			LocateModule (id, false);
		}

		/// <summary>
		/// In the base view, a module that no longer exists gets an error popup. Otherwise the view
		/// scrolls to the entity over 1.0 and selects it. Outside the base view it asks to return
		/// to base and passes a retry call with the same arguments.
		/// </summary>
		public void LocateModule(string id, bool selectModule)
		{
			if(Singleton<RootView>.Inst.CurrentViewType == RootView.ViewType.Base && (Singleton<RootView>.Inst.CurrentView is BaseView))
			{
				BaseObjectController baseController = Singleton<RootView>.Inst.BaseControl.FindObj<BaseObjectController> (id);
				if (baseController == null) 
				{
					GenericPopupDialogController.ButtonSetup[] buttonList = new GenericPopupDialogController.ButtonSetup[1];
					buttonList [0] = new GenericPopupDialogController.ButtonSetup ();
					buttonList [0].buttonType = GenericPopupDialogController.ButtonType.Red;
					buttonList [0].label = "[/s.ok:U]";
					buttonList [0].id = "ok";
					buttonList [0].contextpath = string.Empty;

					AddErrorPopupDialog ("locatemodulefail",
					                     "[/s.locate_module_failed]",
					                     "[/s.locate_module_failed_body]",
					                     buttonList,
					                     Call<GameObject>.Make(OnAcceptMissingModuleClick),
					                     true, false);

					return;
				}

				BaseObject baseEntity = Singleton<RootView>.Inst.CurrentView.GetEntityFromController (baseController);
				if (baseEntity != null) 
				{
					(Singleton<RootView>.Inst.CurrentView as BaseView).ScrollToBaseObject (baseEntity, 1.0f);
					
					Module module = baseEntity as Module;
					if (module != null && Singleton<RootView>.Inst.ContextMenu != null)
					{
						// If the context menu already targets this controller, the module is
						// deselected and selected again instead of going through ModuleSelect.
						if(Singleton<RootView>.Inst.ContextMenu.IsCurrentContextTarget(baseController) == false)
							module.ModuleSelect();
						else {
							module.Deselect();
							module.Select();
						}
					}
				}
			}
			else
			{
				SpawnConfirmBaseReturnDialog(Call.Make<string, bool>(LocateModule, id, selectModule));
			}
		}

		private void OnAcceptMissingModuleClick(GameObject button)
		{

		}

		/// <summary>
		/// Always plays the fleet button sound first. Then, in the base view, it opens the repair
		/// yard with no fleet id; elsewhere it asks to return to base with itself as the retry
		/// call.
		/// </summary>
		private void OnConstructionCompleteClick ()
		{
			Singleton<AudioEngine>.Inst.Play (Singleton<AudioEngine>.Inst.GetSoundFromBankName ("uibuttonfleet", null));
			if (CurrentViewType == RootView.ViewType.Base && CurrentView is BaseView) {
				(CurrentView as BaseView).SpawnRepairYardAtFleet (string.Empty, null);
			} else {
				SpawnConfirmBaseReturnDialog(Call.Make(OnConstructionCompleteClick));
			}
		}

		private void OnConstructionCompleteFeedClick ()
		{
			Singleton<AudioEngine>.Inst.Play (Singleton<AudioEngine>.Inst.GetSoundFromBankName ("uibuttonfleet", null));
			if (CurrentViewType == RootView.ViewType.Base && CurrentView is BaseView) {
				(CurrentView as BaseView).SpawnRepairYardAtFleet (string.Empty, null);
			} else {
				SpawnConfirmBaseReturnDialog(Call.Make(OnConstructionCompleteFeedClick));
			}
		}

		/// <summary>
		/// The id is the battle-report instance id bound when the notification or feed entry was
		/// created.
		/// </summary>
		private void OpenBattleLogWithId(string id)
		{
			BaseComms.RequestBattleLogDetails (id);
		}

		/// <summary>
		/// Unhooks itself and clears the field, so CloseBaseBattleNotification does nothing until a
		/// new alert is created.
		/// </summary>
		private void OnBattleNotificationDismiss()
		{
			mBaseBattleHudNotification.OnClose -= OnBattleNotificationDismiss;
			mBaseBattleHudNotification = null;
		}
	    
	    private void OnFWRItemClicked()
	    {
                    
	    }
		
		/// <summary>
		/// Opens the missions dialog only when the view type and the actual view object agree for
		/// base, planet or sector. Otherwise the click does nothing, and no return-to-base prompt
		/// is shown.
		/// </summary>
		private void OnNewDailyMissionClick(string missionId)
		{
			if((CurrentViewType == RootView.ViewType.Base && (CurrentView is BaseView)) ||
			   (CurrentViewType == RootView.ViewType.Planet && (CurrentView is PlanetView)) ||
			   (CurrentViewType == RootView.ViewType.Sector && (CurrentView is SectorView)))
			{
				SpawnMissionsDialog(missionId);
			}
		}

		/// <summary>
		/// After opening the dialog, drops the first matching item from mMissionItems without
		/// force-closing it, unlike RemoveMissionNotification.
		/// </summary>
		private void OnMissionCompleteClick(string missionId)
		{
			if ((CurrentViewType == RootView.ViewType.Base && CurrentView is BaseView) ||
				(CurrentViewType == RootView.ViewType.Planet && (CurrentView is PlanetView)) ||
				(CurrentViewType == RootView.ViewType.Sector && (CurrentView is SectorView)))
			{
				SpawnMissionsDialog(missionId);
			}

			string popupMessageKey = StringUtil.EmptyStringBuilder.Append("Mission").Append(missionId).ToString();
			for(int i = 0; i < mMissionItems.Count; i++)
			{
				if(mMissionItems[i].NoteType == popupMessageKey)
				{
					mMissionItems.RemoveAt(i);
					break;
				}
			}
		}

		/// <summary>
		/// Marks the item read before force-closing it, then removes it from the list. The search
		/// runs from the end and stops at the first match, so with a duplicate key the earlier item
		/// stays.
		/// </summary>
		public void RemoveMissionNotification(string missionId)
		{
			string popupMessageKey = StringUtil.EmptyStringBuilder.Append("Mission").Append(missionId).ToString();
			for(int i = mMissionItems.Count - 1; i >= 0; i--)
			{
				if(mMissionItems[i].NoteType == popupMessageKey)
				{
					mMissionItems[i].HasBeenRead = true;
					HUDNotificationManager.ForceCloseItem(mMissionItems[i]);
					mMissionItems.RemoveAt(i);
					break;
				}
			}
		}

		/// <summary>
		/// Outside the base view, the return is offered only while the base is not in combat; in
		/// combat the click does nothing.
		/// </summary>
		private void OnBluePrintPieceClicked(string blueprintId)
		{
			if (CurrentViewType == RootView.ViewType.Base && (CurrentView is BaseView)) {
				(CurrentView as BaseView).SpawnStoreDialogAtTab ("blueprints", blueprintId);
			} else if(BaseInCombat == false) {
				SpawnConfirmBaseReturnDialog(Call.Make<string>(OnBluePrintPieceClicked, blueprintId));
			}
		}

		/// <summary>
		/// Opens the blueprints dialog with an empty blueprint id; controllerId is only passed on
		/// to the retry call.
		/// </summary>
		private void OnBlueprintNotificationClick(string controllerId)
		{
			if(CurrentViewType == RootView.ViewType.Base && (CurrentView is BaseView))
			{
				SpawnBlueprintsDialog(string.Empty);
			}
			else
			{
				SpawnConfirmBaseReturnDialog(Call.Make<string>(OnBlueprintNotificationClick, controllerId));
			}
		}

		public void OnAllianceNotificationClick(string tab)
		{
			SpawnAllianceDialog (tab);
		}

		/// <summary>
		/// Outside the base view the click does nothing.
		/// </summary>
		private void OnFleetReturnedClick(string fleetId)
		{
			if (CurrentViewType == RootView.ViewType.Base && CurrentView is BaseView) {
				(CurrentView as BaseView).SpawnRepairYardAtFleet (fleetId, null);	
			}
		}

		/// <summary>
		/// Shared by every click handler that needs the base view. It queues a proceed/cancel popup
		/// whose button callback is RootView.OnReturnToBaseConfirmAction, with the caller's Call
		/// bound in, so RootView receives both the pressed button and the retry call. Cancel is the
		/// back-button default.
		/// </summary>
		private void SpawnConfirmBaseReturnDialog(Call callbackOnReturnConfirm)
		{
			GenericPopupDialogController.ButtonSetup[] buttonList = new GenericPopupDialogController.ButtonSetup[2];
			buttonList [0] = new GenericPopupDialogController.ButtonSetup ();
			buttonList[0].buttonType = GenericPopupDialogController.ButtonType.GenBlue;
			buttonList[0].label = "[/s.proceed]";
			buttonList[0].id = "ok";
			buttonList[0].contextpath = string.Empty;
			
			buttonList[1] = new GenericPopupDialogController.ButtonSetup();
			buttonList[1].buttonType = GenericPopupDialogController.ButtonType.Red;
			buttonList[1].label = "[/s.contextbutton_cancel:U]";
			buttonList[1].id = "cancel";
			buttonList[1].contextpath = string.Empty;
			buttonList[1].isBackButtonDefault = true;

			AddPopupDialog("returntobaseconfirm",
			               "[/s.common_confirm]",
			               "[/s.proceed_to_base]",
			               buttonList,
			               Call<GameObject>.Make<Call>(Singleton<RootView>.Inst.OnReturnToBaseConfirmAction, callbackOnReturnConfirm),
			               true, false);
		}

		/// <summary>
		/// Needs the "events" game feature. If it is disabled, or the base controller has no
		/// GameFeatures, a popup is shown instead of the store.
		/// </summary>
		public void SpawnStoreDialog (string tab, string blueprintId)
		{
			GameFeatureController gameFeatures = this.BaseController.GameFeatures;
			if (gameFeatures != null && gameFeatures.IsEnabled ("events"))
			{
				Singleton<UIManager>.Inst.QueueDialog ("Store", "UIAssets/Prefabs/ConstructDialog/ConstructDialog.prefab", Call<GameObject>.Make<string, string> (OnStoreDialogLoaded, tab, blueprintId), 50, 10);
			}
			else
			{
				Singleton<GameEventManager>.Inst.AddPopupDialog ("eventdisabled", "[/s.dialog_mr_title]", "[/s.events_disabled_click]", GenericPopupDialogController.OkButtonSetup (GenericPopupDialogController.ButtonType.GenBlue), null, true);
			}
		}

		private void OnStoreDialogLoaded (GameObject dialog, string tab, string blueprintId)
		{
			global::Game.UIControllers.StoreDialog.StoreDialogController storeController = dialog.GetComponent< global::Game.UIControllers.StoreDialog.StoreDialogController > ();
			storeController.Init (tab, blueprintId);
		}


		public void SpawnConstructDialog()
		{
			Singleton<UIManager>.Inst.QueueDialog ("Store", "UIAssets/Prefabs/Platforms/HandheldDevice/ConstructModule/Handheld-ConstructModuleDialog.prefab", Call<GameObject>.Make (OnSpawnConstructDialog), 50, 10);
		}

		private void OnSpawnConstructDialog(GameObject dialog)
		{
			Singleton<AudioEngine>.Inst.Play (Singleton<AudioEngine>.Inst.GetSoundFromBankName ("uibuttonbuild", null));
		}

		/// <summary>
		/// The prefab path is looked up in UIManager's ShipFactoryPrefabs at index
		/// SHIPFACTORY_STYLE.
		/// </summary>
		public void SpawnShipFactoryHullSelector ()
		{
			Singleton<UIManager>.Inst.QueueDialog ("Ship Factory Hull Selector", UIManager.Inst.ShipFactoryPrefabs[UIManager.SHIPFACTORY_STYLE], Call<GameObject>.Make (OnHullSelectorLoaded), 50, 6);
		}

		private void OnHullSelectorLoaded (GameObject dialog)
		{
			global::Game.UIControllers.ShipFactoryHullSelectorDialog.ShipFactoryHullSelectorDialogController shipFactoryController = dialog.GetComponent< global::Game.UIControllers.ShipFactoryHullSelectorDialog.ShipFactoryHullSelectorDialogController > ();
			if (shipFactoryController != null)
			{
				shipFactoryController.Init();
			}
		}

        public void SpawnShipFactoryForEditController(BaseShipController controller,bool isRefit)
        {
            Singleton<UIManager>.Inst.QueueDialog("Ship Factory", "UIAssets/Prefabs/ShipFactoryDialog/ShipFactoryDialog.prefab", Call<GameObject>.Make<BaseShipController, bool>(OnShipFactoryDialogLoaded, controller, isRefit), 50, 7);
        }

        /// <summary>
        /// A refit first fires script trigger "SR1" when the base controller and its trigger system
        /// exist, then loads the dialog by ship id with refit true. An EditHullController fails the
        /// assert and is never loaded. A non-refit loads the ship id with refit false.
        /// </summary>
        private void OnShipFactoryDialogLoaded(GameObject dialog, BaseShipController controller, bool isRefit)
        {
            global::Game.UIControllers.ShipFactoryDialog.ShipFactoryDialogController shipFactoryController = dialog.GetComponent<global::Game.UIControllers.ShipFactoryDialog.ShipFactoryDialogController>();
            if (shipFactoryController != null)
            {
                if (isRefit)
                {
                    if (Singleton<global::Game.Entity.RootView>.Inst.BaseControl != null)
                    {
                        if (Singleton<global::Game.Entity.RootView>.Inst.BaseControl.ScriptTriggerSystem != null)
                        {
                            Singleton<global::Game.Entity.RootView>.Inst.BaseControl.ScriptTriggerSystem.Trigger("SR1");
                        }
                    }

                    DebugUtils.Assert( (controller is global::Game.Controllers.Base.EditHullController) == false, "Trying to load a Refit dialog using the old 'EditHullController' method.  Please update to the new method");

                    if ((controller is global::Game.Controllers.Base.EditHullController) == false)
                    {
                        shipFactoryController.LoadDialogFromShipId(controller.Id, true);
                    }
                }
                else
                {
                    shipFactoryController.LoadDialogFromShipId(controller.Id, false);
                }
            }
        }


		public void SpawnPlayerSettings(string tab)
		{
			Singleton<UIManager>.Inst.QueueDialog ("PlayerSettings", "UIAssets/Prefabs/PlayerSettingsDialog/PlayerSettings.prefab", Call<GameObject>.Make<string>(OnPlayerSettingsDialogLoaded, tab), 50, 10);
		}

		public void RemoveAllNotificationsByType(string type)
		{
			HUDNotificationManager.RemoveAllNotificationsByType (type);
		}

		/// <summary>
		/// The settings dialog is given the FeedManager together with the tab to open.
		/// </summary>
		public void OnPlayerSettingsDialogLoaded(GameObject dialog, string tab)
		{
			global::Game.UIControllers.PlayerSettingsDialog.PlayerSettingsDialog settingsController = dialog.GetComponent< global::Game.UIControllers.PlayerSettingsDialog.PlayerSettingsDialog > ();
			settingsController.Init (tab, FeedManager);
		}

		public void SpawnBlueprintsDialog(string blueprintId)
		{
			Singleton<UIManager>.Inst.QueueDialog ("Blueprints", "UIAssets/Prefabs/Platforms/HandheldDevice/Blueprints/Handheld-BlueprintsDialog.prefab", Call<GameObject>.Make<string>(OnBlueprintsDialogLoaded, blueprintId), 50, 10);
		}

		/// <summary>
		/// Plays the blueprints button sound once the dialog has loaded.
		/// </summary>
		public void OnBlueprintsDialogLoaded(GameObject dialog, string blueprintid = null)
		{
			Singleton<AudioEngine>.Inst.Play (Singleton<AudioEngine>.Inst.GetSoundFromBankName ("uibuttonbaseblueprints", null));
		}

		#region Mystery boxes

		/// <summary>
		/// Asks the player to open the box; "open" has the server open it. source names the screen
		/// the box was opened from.
		/// </summary>
		public void SpawnMysteryUnboxingPopup(MysteryBoxController controller, string source)
		{
			// "open" is the id OnMysteryUnboxingButton checks for; cancel is the back-button
			// default.
			GenericPopupDialogController.ButtonSetup[] buttonList = new GenericPopupDialogController.ButtonSetup[]{
				new GenericPopupDialogController.ButtonSetup() { buttonType = GenericPopupDialogController.ButtonType.GenBlue, id = "open", label = "[/s.open_box:U]" },
				new GenericPopupDialogController.ButtonSetup() { buttonType = GenericPopupDialogController.ButtonType.Red, id = "cancel", label = "[/s.contextbutton_cancel:U]", isBackButtonDefault = true }
			};
			// The title is a template built from the controller's FullContextStr. For example,
			// "/instances.base.box1" gives "[/instances.base.box1.type.name]", which reads the box
			// type's name.
			AddPopupDialog("MysteryUnboxing",
			               StringUtil.EmptyStringBuilder.Append("[").Append(controller.FullContextStr).Append(".type.name]").ToString(),
			               "[/s.open_box_confirm]",
			               buttonList,
			               Call<GameObject>.Make<MysteryBoxController, string>(OnMysteryUnboxingButton, controller, source),
			               true);
		}

		/// <summary>
		/// The controller may have been disposed while the popup was open, so that is checked
		/// before Open is called. Any button other than "open" does nothing.
		/// </summary>
		private void OnMysteryUnboxingButton(GameObject button, MysteryBoxController controller, string source)
		{
			if (button.name == "open" && !Disposable.IsNullOrDisposed(controller))
			{
				controller.Open(source);
			}
		}

		public void SpawnOpenAllBoxesPopup()
		{
			Singleton<UIManager>.Inst.QueueDialog("MysteryUnboxAll", "UIAssets/Prefabs/MysteryBox/MysteryUnboxAllPopup.prefab", Call<GameObject>.Make(OnOpenAllBoxesPopupLoaded), 40, 0);
		}

		/// <summary>
		/// The popup's Init takes no arguments; it finds what it shows on its own.
		/// </summary>
		private void OnOpenAllBoxesPopupLoaded(GameObject dialog)
		{
			dialog.GetComponent<global::Game.UIControllers.MysteryBox.MysteryUnboxAllPopup>().Init();
		}

		/// <summary>
		/// The contents of the mystery box with this id, without its drop chances.
		/// </summary>
		public void LoadMysteryBoxInfo(string id)
		{
			// The tag includes the id, so info popups for different boxes are queued as separate
			// dialogs.
			Singleton<UIManager>.Inst.QueueDialog("MysteryBoxInfo_" + id, "UIAssets/Prefabs/MysteryBox/MysteryBoxInfoPopup.prefab", Call<GameObject>.Make<string>(OnMysteryBoxInfoLoaded, id), 40, 0);
		}

		private void OnMysteryBoxInfoLoaded(GameObject dialog, string id)
		{
			// The second Init argument is always an empty string here.
			dialog.GetComponent<global::Game.UIControllers.MysteryBox.MysteryBoxInfoPopup>().Init(id, string.Empty);
		}

		/// <summary>
		/// The name and description of the item whose object is at path ("/objects.&lt;id&gt;").
		/// </summary>
		public void SpawnItemInfoPopup(string path)
		{
			// The texts are processed against the item, so their own templates read its values.
			Context item = Context.Root.Get(path);
			AddPopupDialog("ItemInfo", item.Process("[name]"), item.Process("[description]"),
			               GenericPopupDialogController.OkButtonSetup(GenericPopupDialogController.ButtonType.GenBlue),
			               null,
			               true);
		}

		#endregion

		/// <summary>
		/// The mission id is bound into the callback and reaches OnMissionsDialogLoaded.
		/// </summary>
		public void SpawnMissionsDialog(string missionId)
		{
			Singleton<UIManager>.Inst.QueueDialog ("Missions", "UIAssets/Prefabs/Missions/Missions2/MissionsDialog.prefab", Call<GameObject>.Make<string>(OnMissionsDialogLoaded, missionId), 50, 10);
		}

		/// <summary>
		/// Inits the dialog on the "active" tab at the mission, but only when a mission id was
		/// given and the MissionsDialogHH component exists.
		/// </summary>
		public void OnMissionsDialogLoaded(GameObject dialog, string missionId = null)
		{
            MissionsDialogHH dialogController = dialog.GetComponent<MissionsDialogHH>();
			if (dialogController != null && missionId != null)
			{
				dialogController.Init("active", missionId);
			}
		}

		#region NEW USER SALE
		/// <summary>
		/// QueryNewUserSale checks the flag again, so CheckNUS only saves a call.
		/// </summary>
		public void CheckNUS()
		{
			if (mNewUserHasBeenQueried == false)
				QueryNewUserSale ();
		}

		/// <summary>
		/// Skips when there is no BuyCoinsController, the sale was already queried, or the tutorial
		/// is not inactive. The flag is set before the request, so a failed request is not retried
		/// in this session.
		/// </summary>
		public void QueryNewUserSale()
		{
			if (BuyCoinsController == null || mNewUserHasBeenQueried || TutorialState != RootView.TutorialStateType.Inactive)
			{
				return;
			}

			mNewUserHasBeenQueried = true;

			log.Info("Query framework for new user sale active");

			FrameworkComms.GetCreditsBlockTimer(Call<FrameworkResponse>.Make(OnBlocksLoaded));
		}
		
		/// <summary>
		/// Empty data logs an error. Otherwise the JSON is deserialised, and the notification is
		/// spawned only when error is 0 and nus_time_remaining is above 0. The raw response data is
		/// handed to the notification.
		/// </summary>
		private void OnBlocksLoaded(FrameworkResponse resp)
		{
			if(resp.Data == string.Empty)
			{
				log.Error("Data not found when loading new user data");
				return;
			}

			Assets.Game.Src.Game.Descriptor.Framework.FrameworkCreditBlockTimerFullDescr referenceList = Lib.Engine.Utils.JSONUtils.DeserialiseStr< Assets.Game.Src.Game.Descriptor.Framework.FrameworkCreditBlockTimerFullDescr>(resp.Data);
			if(referenceList.error == 0)
			{
				long nusTimeRemain = referenceList.timer_data.nus_time_remaining;
				if(nusTimeRemain <= 0)
				{
					return;
				}
				SpawnNewUserNotification(resp);
			}
			else
			{
				log.Error("Framework data error when loading new user data:", resp.Data);
			}
		}

		private void OpenNewUserSaleDialog()
		{
			OpenBuyCoinsDialog();
		}

		/// <summary>
		/// Looked up on every access; null when the base controller holds no BuyCoinsController.
		/// </summary>
		public global::Game.Controllers.Base.BuyCoinsController BuyCoinsController
		{
			get 
			{
				global::Game.Controllers.Base.BuyCoinsController coinUI = BaseController.FindFirstObj<global::Game.Controllers.Base.BuyCoinsController>();
				return coinUI;
			}
		}

		/// <summary>
		/// The notification is bound to the coin controller's context and carries the raw response
		/// data. Clicking it opens the coin store through OpenNewUserSaleDialog. OnClose is hooked
		/// so the field is cleared when the item closes.
		/// </summary>
		private void SpawnNewUserNotification(FrameworkResponse resp)
		{
			global::Game.Controllers.Base.BuyCoinsController coinUI = BaseController.FindFirstObj<global::Game.Controllers.Base.BuyCoinsController>();


			mNUSNotificationItem = HUDNotificationManager.AddNotification ("NewUser", "newuser",
			                                                              "BONUS", "TIMER",
			                                                              false, false, false, true, Time.time, "Base", 1, Call.Make (OpenNewUserSaleDialog),
			                                                              "UIAssets/Prefabs/UI/HUD/NotificationNUS.prefab",
			                                                              coinUI.FullContextStr,
			                                                              resp.Data);
			mNUSNotificationItem.OnClose += OnNUSNotificationDismiss;
		}

		/// <summary>
		/// Only force-closes the item. The field is cleared by OnNUSNotificationDismiss when the
		/// item's OnClose fires.
		/// </summary>
		public void CloseNUSNotification()
		{
			if(mNUSNotificationItem != null)
			{
				HUDNotificationManager.ForceCloseItem(mNUSNotificationItem);
			}
		}

		private void OnNUSNotificationDismiss()
		{
			mNUSNotificationItem.OnClose -= OnNUSNotificationDismiss;
			mNUSNotificationItem = null;
		}
		#endregion NEW USER SALE

		#region Guest Upgrade
		/// <summary>
		/// Spawns the upgrade prompt when the level passes a threshold. Example: previous 4, new 11
		/// crosses 5 and 10, which registers one process for the first crossing. Only one spawner
		/// is allowed while it is active.
		/// </summary>
		public void OnGuestLevelUp(int level)
		{
			log.Info("OnGuestLevelUp - ", mPreviousLevel, " -> ", level);
			if (mGuestUpgradeSpawnerProcess != null)
			{
				log.Warn("Spawner process already active for Guest Upgrade");
				return;
			}

			// With mPreviousLevel at -1, nothing is scheduled and only the level is recorded
			// below.
			if (mPreviousLevel > -1)
			{
				foreach(int promptLevel in mGuestUpgradePromptLevels)
				{
					// Check if level up has passed prompt threshold. eg, prompt level might be 5, and player has gone from 4 -> 6
					if (mPreviousLevel < promptLevel && level >= promptLevel)
					{
						log.Info("OnGuestLevelUp. Matched Trigger Level. Current Level: ", level, " matched prompt level: ", promptLevel);
						// The process calls PromptUserToUpgradeFromGuest through the bound Call.
						// The break keeps it to one process even if several thresholds were
						// crossed.
						mGuestUpgradeSpawnerProcess = new global::Game.UIControllers.AccountLinking.GuestUpgradeSpawnerProcess(Call.Make(PromptUserToUpgradeFromGuest));
						Scheduler.Inst.Register(mGuestUpgradeSpawnerProcess);
						break;
					}
				}
			}

			// Updated whether or not a prompt was scheduled, except when an active spawner made
			// the method return early.
			mPreviousLevel = level;
		}

		/// <summary>
		/// Closes the visible full-screen dialog, disposes any pending spawner so a later level-up
		/// can schedule again, then shows the link prompt. "ok" opens account linking as an upgrade
		/// of the existing base.
		/// </summary>
		public void PromptUserToUpgradeFromGuest()
		{
			Singleton<UIManager>.Inst.CloseCurrentVisibleFullscreenDialog();

			log.Info("PromptUserToUpgradeFromGuest");
			GenericPopupDialogController.ButtonSetup[] buttonList = new GenericPopupDialogController.ButtonSetup[]{
				new GenericPopupDialogController.ButtonSetup() { buttonType = GenericPopupDialogController.ButtonType.GenBlue, id = "ok", label = "[/s.ok:U]" },
				new GenericPopupDialogController.ButtonSetup() { buttonType = GenericPopupDialogController.ButtonType.Red, id = "cancel", label = "[/s.not_now]" }
			};

			Scheduler.Inst.SafeUnregisterAndDispose<global::Game.UIControllers.AccountLinking.GuestUpgradeSpawnerProcess>(ref mGuestUpgradeSpawnerProcess);

			AddPopupDialog("PROMPT_TO_ACCOUNT_LINK", 
			               "[/s.prompt_account_link_title]", 
			               "[/s.prompt_account_link_body]",
			               buttonList,
			               Call<GameObject>.Make(OnPromptAccountLinkButtonPressed),
			               true);
		}

		public void OnPromptAccountLinkButtonPressed(GameObject go)
		{
			log.Info("OnPromptAccountLinkButtonPressed: ", go.name);
			if (go.name == "ok")
			{
				Singleton<GameEventManager>.Inst.SpawnAccountLinkingDialog(false);
			}
		}

		public void SpawnAccountLinkingDialog(bool newGame)
		{
			log.Info("SpawnAccountLinkingDialog. New Game: ", newGame );
			Singleton<UIManager>.Inst.QueueDialog("Account Linking", "UIAssets/Prefabs/AccountLinking/Mobile-AccountLinkingDialog.prefab", Call<GameObject>.Make<bool>(OnAccountLinkingDialogLoaded, newGame), 50, 4);
		}

		public void OnAccountLinkingDialogLoaded(GameObject go, bool newGame)
		{
			log.Info("OnAccountLinkingDialogLoaded. New Game: ", newGame);
			AccountLinkingDialogController accountController = go.GetComponent<AccountLinkingDialogController>();
			if (accountController)
			{
				// newGame selects NewBase; false selects UpgradeBase, which is what the guest
				// prompt uses.
				AccountLinkType type = (newGame ? AccountLinkType.NewBase : AccountLinkType.UpgradeBase);
				accountController.Init(type);
			}
			else
			{
				log.Error("OnAccountLinkingDialogLoaded. Cannot get DialogController");
			}
		}

		public void ShowLinkToGoogleDialog(System.Action callbackAfterGoogleIsPrimaryAccount)
		{
			Singleton<UIManager>.Inst.QueueDialog("LINK_TO_GOOGLE", "UIAssets/Prefabs/Android-LoginWindowGPLonly.prefab", Call<GameObject>.Make<System.Action>(OnShowLinkToGoogleDialogLoaded, callbackAfterGoogleIsPrimaryAccount), 50, 0);
		}

		/// <summary>
		/// The login controller's Init runs only when a callback is given; with a null callback the
		/// dialog is shown without it.
		/// </summary>
		private void OnShowLinkToGoogleDialogLoaded(GameObject dialog, System.Action callbackAfterGoogleIsPrimaryAccount)
		{
			LoginControllerGoogleOnly loginController = dialog.GetComponent< LoginControllerGoogleOnly >();
			if (loginController == null)
			{
				log.Error("Prefab not setup correctly");
				return;
			}
			
			if (callbackAfterGoogleIsPrimaryAccount != null)
			{
				loginController.Init(callbackAfterGoogleIsPrimaryAccount);
			}
		}
		#endregion

		/// <summary>
		/// Marks every mission item read and force-closes it, walking from the end, then clears the
		/// list.
		/// </summary>
		public void RemoveMissionsFromNotifications()
		{
			for (int i = mMissionItems.Count - 1; i >= 0; --i)
			{
				mMissionItems[i].HasBeenRead = true;
				HUDNotificationManager.ForceCloseItem(mMissionItems[i]);
			}

			mMissionItems.Clear();
		}

		/// <summary>
		/// Token layout: [3] instant time, [4] free time, [5] disabled flag, [6] fleet flag, [7]
		/// locale, [8] in-progress flag, so at least nine tokens are needed. The checks run in
		/// order: an in-progress relocation is reported before the disabled, event or fleet
		/// reasons. Only when none applies do the timers restart and the relocation dialog open.
		/// </summary>
		private void HandleShowBaseRelocate(string[] tokens)
		{
			mLocale = tokens[7];
			if(tokens[8] == "1")
			{
				SpawnRelocationFailedDialog(RELOCATE_FAIL_INPROGRESS);
			}
			else if(tokens[5] == "1")
			{
				string eventModeValue = string.Empty;
				// When relocation is disabled, a base "Event" value of "true" selects the event
				// message. Any other value, or a missing one, selects the disabled message.
				Context.Root.TryGetValue("instances.base.Event", out eventModeValue);
				bool eventMode = eventModeValue == "true";
				if(eventMode)
				{
					SpawnRelocationFailedDialog(RELOCATE_FAIL_EVENT);
				}
				else
				{
					SpawnRelocationFailedDialog(RELOCATE_FAIL_DISABLED);
				}
			}
			else if(tokens[6] == "0")
			{
				SpawnRelocationFailedDialog(RELOCATE_FAIL_FLEETOUT);
			}
			else
			{
				SpawnBaseRelocationDialog (tokens[3], tokens[4]);
			}
		}
		
		/// <summary>
		/// The answer ends the wait: the blocker is closed and the timeout stopped. tokens[3] == "1"
		/// means success and runs the full relocate sequence; otherwise a non-empty tokens[4] is
		/// passed on as an action-denied reason.
		/// </summary>
		public void HandleRelocateComplete(string[] tokens)
		{
			Singleton<UIManager>.Inst.CloseDialogWithTag("RelocationBlocker");
			Scheduler.Inst.SafeUnregisterAndDispose(ref mRelocateTimeOutProcess);
			if(tokens[3] == "1")
			{
				PerformRelocate();
			}
			else
			{
				// A failure with an empty reason has already closed the blocker and shows nothing
				// more.
				if(tokens[4] != string.Empty)
				{
					Singleton<RootView>.Inst.HandleActionDeniedEvent(tokens[4],"-1","-1");
				}
			}
		}

		/// <summary>
		/// "1" opens the confirmation popup on top of the blocker; anything else just closes the
		/// blocker.
		/// </summary>
		public void HandleRelocationConfirmation(string[] tokens)
		{
			// Note: The check for whether the relocation is a friend or random has already been done in 
			// CanRelocateBlockController.

			if(tokens[3] == "1")
			{				
				SpawnRelocateConfirmationDialog();
			}
			else
			{
				Singleton<UIManager>.Inst.CloseDialogWithTag("RelocationBlocker");
			}
		}

		/// <summary>
		/// Tokens from index 2 on are planet ids. With fewer than three tokens the method does
		/// nothing and no dialog follows.
		/// </summary>
		public void HandleReceivedFilteredPlanetListForRelocation(string[] tokens)
		{
			// Split the returned ids into the format id_location,[id_location,], to allow easy name lookup in the context.
			var planetIdList = new StringBuilder();
			
			if (tokens.Length >= 3)
			{		
				// Player has valid planet ids to relocate to.	
				for (int i = 2; i < tokens.Length; ++i)
				{
					planetIdList.Append(tokens[i]);
					if (i <= tokens.Length - 1)
					{
						planetIdList.Append(",");
					}
				}
				
				// GenerateFriendsList keeps only the friends whose stored location is one of these
				// ids.
				GenerateFriendsList(planetIdList.ToString());
			}
		}
		
		/// <summary>
		/// Outside the base view it asks to return to base, with itself as the retry call. In the
		/// base view it clears "/dialog.relocate" and queues the blocker at "stage1". The
		/// QueryRelocate request is sent only from OnRelocationBlockerLoaded, once the blocker has
		/// loaded.
		/// </summary>
		public void QueryRelocate()
		{
			if(Singleton<RootView>.Inst.CurrentViewType != RootView.ViewType.Base)
			{
				SpawnConfirmBaseReturnDialog(Call.Make(QueryRelocate));
			}
			else
			{
				// First clear the context object for the dialog manager to avoid race conditions.
				string contextBindString = "/dialog.relocate";
				Context.Root.ClearData(contextBindString);
				Singleton<UIManager>.Inst.QueueDialog ("RelocationBlocker", "UIAssets/Prefabs/Relocation/RelocationBlocker.prefab", Call<GameObject>.Make<Call, string> (OnRelocationBlockerLoaded, Call.Make(BaseComms.QueryRelocate),"stage1"), 50, 8);					
			}				
		}
		
		/// <summary>
		/// Inits the blocker at the given stage before running the bound request, so each request
		/// goes out only once its blocker is in place.
		/// </summary>
		public void OnRelocationBlockerLoaded(GameObject go, Call callback, string stage)
		{
			CanRelocateBlockController relocationBlockController = go.GetComponent< CanRelocateBlockController> ();
			DebugUtils.Assert(relocationBlockController != null,"OnRelocationBlockerLoaded: controller is null");
			relocationBlockController.Init(stage);
			callback.Process();
		}
		
		/// <summary>
		/// TryParse sets the out value to 0 on failure, so an unparsable time starts a zero-length
		/// timer.
		/// </summary>
		public void SpawnBaseRelocationDialog(string instTimeRemaining, string freeTimeRemaining)
		{
			int freeTimeInt = -1;
			int.TryParse (freeTimeRemaining, out freeTimeInt);

			int instTimeInt = -1;
			int.TryParse (instTimeRemaining, out instTimeInt);

			// Restart the timers with the new times.
			SetRelocateFreeTimer(freeTimeInt);
			// The free timer has already restarted. Restarting the instant timer also refreshes an
			// open relocation dialog before the new process starts.
			SetRelocateInstTimer(instTimeInt);
			
			Singleton<UIManager>.Inst.QueueDialog ("Relocation", "UIAssets/Prefabs/Relocation/Reloc_Main.prefab", Call<GameObject>.Make (OnRelocationDialogOpen), 50, 7);
		}
		
		/// <summary>
		/// The blocker closes as soon as the relocation dialog has loaded, before the dialog is
		/// initialised.
		/// </summary>
		private void OnRelocationDialogOpen(GameObject go)
		{
			Singleton<UIManager>.Inst.CloseDialogWithTag ("RelocationBlocker");
			RelocationController relocationController = go.GetComponent< RelocationController > ();
			DebugUtils.Assert(relocationController != null,"Unable to find RelocationController");
			relocationController.Init();
		}
		
		/// <summary>
		/// A guest is asked to link the account instead of picking a friend. Other players fetch
		/// friend data from the framework.
		/// </summary>
		public void SpawnRelocFriendSelector()
		{
			if(IsGuest())
			{
				Singleton<GameEventManager>.Inst.PromptUserToUpgradeFromGuest();
			}
			else
			{
				RequestFriendsData();
			}
		}
		
		public void SpawnRelocAllianceMemberSelector()
		{
			CreateAllianceMemberList();
		}
		
		private void OnFriendDataReady()
		{
			Singleton<UIManager>.Inst.QueueDialog ("RelocationFriends", "UIAssets/Prefabs/Relocation/Reloc_FriendSelect.prefab", Call<GameObject>.Make (OnRelocationFriendsDialogOpen), 50, 5);
		}
		
		private void OnRelocationFriendsDialogOpen(GameObject go)
		{
			FriendSelectionController friendController = go.GetComponent< FriendSelectionController > ();
			DebugUtils.Assert(friendController != null,"Unable to find FriendSelectionController");
			friendController.Init();
		}
		
		/// <summary>
		/// Closes the blocker first so the error popup takes its place. The popup goes through
		/// AddPriorityErrorPopupDialog with the tag "relocateinitfail".
		/// </summary>
		private void SpawnRelocationFailedDialog(string reason)
		{
			Singleton<UIManager>.Inst.CloseDialogWithTag("RelocationBlocker");
			GenericPopupDialogController.ButtonSetup[] buttonList = new GenericPopupDialogController.ButtonSetup[1];
			buttonList [0] = new GenericPopupDialogController.ButtonSetup ();
			buttonList [0].buttonType = GenericPopupDialogController.ButtonType.Red;
			buttonList [0].label = "[/s.ok:U]";
			buttonList [0].id = "ok";
			buttonList [0].contextpath = string.Empty;

			string message = "[/s.relocation_fail_unavailable]";
			switch(reason)
			{
			case RELOCATE_FAIL_INPROGRESS:
				message = "[/s.relocation_fail_inProgress]";
				break;
			case RELOCATE_FAIL_EVENT:
				message = "[/s.relocation_fail_event]";
				break;
			case RELOCATE_FAIL_FLEETOUT:
				message = "[/s.relocation_fail_fleet]";
				break;
			}

			AddPriorityErrorPopupDialog("relocateinitfail",
			                            "[/s.relocation_fail_title]",
			                            message,
			                            buttonList,
			                            Call<GameObject>.Make(OnRelocateFailClick),
			                            true);
		}

		private void OnRelocateFailClick(GameObject go)
		{

		}
		
		/// <summary>
		/// Queues the blocker at "stage2". BaseComms.PurchaseRelocate is sent from
		/// OnRelocationBlockerLoaded, through RelocateBase, once the blocker has loaded.
		/// </summary>
		public void PurchaseRelocate()
		{
			Singleton<UIManager>.Inst.QueueDialog ("RelocationBlocker", "UIAssets/Prefabs/Relocation/RelocationBlocker.prefab", Call<GameObject>.Make<Call, string> (OnRelocationBlockerLoaded, Call.Make(RelocateBase), "stage2"), 50, 6);
		}

		private void RelocateBase()
		{
			BaseComms.PurchaseRelocate();
		}

		/// <summary>
		/// The target type in "/dialog.relocate" picks the message. "friends" or "alliance" get the
		/// friend message, processed here against the relocate context; any other type keeps the
		/// random-message template unprocessed.
		/// </summary>
		private void SpawnRelocateConfirmationDialog()
		{
			string relocateType = string.Empty;
			Context relocateContext = Context.Root.Get("/dialog.relocate");
			relocateContext.TryGetValue("target.type", out relocateType);
			
			GenericPopupDialogController.ButtonSetup[] buttonList = new GenericPopupDialogController.ButtonSetup[2];
			buttonList [0] = new GenericPopupDialogController.ButtonSetup ();
			buttonList [0].buttonType = GenericPopupDialogController.ButtonType.GenBlue;
			buttonList [0].label = "[/s.ok:U]";
			buttonList [0].id = "ok";
			
			buttonList [1] = new GenericPopupDialogController.ButtonSetup ();
			buttonList [1].buttonType = GenericPopupDialogController.ButtonType.GenBlue;
			buttonList [1].label = "[/s.contextbutton_cancel:U]";
			buttonList [1].id = "cancel";
			buttonList[1].isBackButtonDefault = true;

			string message = "[/s.relocation_are_you_sure_random]";
			if(relocateType == "friends" || relocateType == "alliance")
			{
				message = "[/s.relocation_are_you_sure_friend]";
				message = relocateContext.Process(message);
			}

			AddPopupDialog("relocateconfirm",
			               "[/s.relocation_confirm_title]",
			               message,
			               buttonList,
			               Call<GameObject>.Make(OnRelocateConfirmLoaded),
			               true);
		}

		/// <summary>
		/// "ok" moves the blocker to "stage3", or closes it if it is missing or not a
		/// CanRelocateBlockController. It then sends the relocation, random when target.type is
		/// "random" or absent and otherwise to target.id at target.location, and starts the
		/// timeout. Any other button closes the blocker.
		/// </summary>
		private void OnRelocateConfirmLoaded(GameObject go)
		{
			if(go.name == "ok")
			{
				DialogPackage package = Singleton<UIManager>.Inst.GetDialogPackageWithTag("RelocationBlocker");
				if (package != null && package.Dialog is CanRelocateBlockController)
				{
					((CanRelocateBlockController) package.Dialog).Init("stage3");
				}
				else
				{
					Singleton<UIManager>.Inst.CloseDialogWithTag("RelocationBlocker");
				}
				
				string targetPlanetId = string.Empty;
				string targetLocation = string.Empty;
				Context relocateContext = Context.Root.Get("/dialog.relocate");
				string targetType = relocateContext.GetValueOrElse("target.type", "random");
				relocateContext.TryGetValue("target.id", out targetPlanetId);
				relocateContext.TryGetValue("target.location", out targetLocation);
				
				if(targetType == "random")
				{
					BaseComms.RelocateRandom();
				}
				else
				{
					DebugUtils.Assert(targetPlanetId != "-1", "Friend ID is invalid");
					BaseComms.Relocate(targetPlanetId, targetLocation);
				}
				
				SetRelocateTimeoutTimer(RELOCATE_TIMEOUT_DELAY);
			}
			else
			{
				Singleton<UIManager>.Inst.CloseDialogWithTag("RelocationBlocker");
			}
		}
		
		/// <summary>
		/// Updates chat for the home planet, requests the None view and then the base view, closes
		/// player settings, and queues the relocation video.
		/// </summary>
		public void PerformRelocate()
		{
			//update the chat
			Singleton<global::Game.Entity.RootView>.Inst.ChatController.UpdateForRelocate (Singleton<global::Game.Entity.RootView>.Inst.HomePlanet);
			Singleton<RootView>.Inst.RequestView (RootView.ViewType.None, null, null);
			Singleton<RootView>.Inst.RequestBaseView ();
			Singleton<UIManager>.Inst.CloseDialogWithTag ("PlayerSettings");
			Singleton<UIManager>.Inst.QueueDialog ("RelocationVid", "UIAssets/Prefabs/Relocation/RelocationVideo.prefab", Call<GameObject>.Make (OnRelocateAnimationLoad), 50, 1);
		}
		
		private void OnRelocateAnimationLoad(GameObject go)
		{
			RelocationVideo relocationVideo = go.GetComponent< RelocationVideo > ();
			DebugUtils.Assert(relocationVideo != null,"Unable to find component: RelocationVideo");
			relocationVideo.Init();
		}
		
		/// <summary>
		/// Asserts and then checks again, so without framework comms the friend data is never
		/// requested.
		/// </summary>
		private void RequestFriendsData()
		{
			DebugUtils.Assert(FrameworkComms != null, "Framework comms is null while requesting friends data");
			if(FrameworkComms != null)
			{
				FrameworkComms.GetFriendsData(Call<FrameworkResponse>.Make(OnFriendListRequestComplete));
			}
		}
		
		/// <summary>
		/// Forwards a friend id list to the framework; the response follows the same
		/// OnFriendListRequestComplete path as GetFriendsData.
		/// </summary>
		private void OnGetGameCenterFriendIDs(string param)
		{
			log.Info("Received friends list from GameCenter. Forwarding to Framework: ", param);
			if(FrameworkComms != null)
			{
				FrameworkComms.PostFriendsData(param, Call<FrameworkResponse>.Make(OnFriendListRequestComplete));
			}
			else
			{
				log.Error("Framework not available to PostFriendsData");
			}
		}


		/// <summary>
		/// Builds the same "/dialog.relocate" friend data as OnFriendListRequestComplete, but from
		/// alliance members. The local player is skipped, and only members with culled == 0 and
		/// both name and location present are listed; a player in no alliance has none.
		/// </summary>
		private void CreateAllianceMemberList()
		{
			StringBuilder friendList = new StringBuilder ();
			Context friendContext = Context.Root.Get("/dialog.relocate");
			List<string> locationList = new List<string> ();
			
			// With no alliance controller the member list is empty, which ends in the no-allies
			// popup.
			List<AllianceMemberController> members = AllianceController == null ? new List<AllianceMemberController> () : AllianceController.FindAllObjectsOf<AllianceMemberController> ().ToList ();

            foreach(var member in members)
            {
                var id = member.PlayerId;
                if(id != Config.Inst.USER_ID)
                {
                    var memberContext = member.CurrentContext;
                    int culled;
                    string name,location;
                    if(memberContext.TryGetValue("culled",out culled) && culled == 0 && memberContext.TryGetValue("name", out name) && memberContext.TryGetValue("location",out location))
                    {
                        string level = member.Level.ToString();

	                    // Ids are comma-joined with no leading comma, for example "p1,p2".
	                    if (friendList.Length > 0)
		                {
		                    friendList.Append(",");
		                }
	                    friendList.Append(id);

	                    friendContext["friendsList." + id + ".name"]		= name.Replace('_', ' ');
	                    friendContext["friendsList." + id + ".location"] 	= location;
	                    friendContext["friendsList." + id + ".level"] 	= level;
	
	                    // Ignore 0 for alliance members as they are placed somewhere else and you dont know where. Filters can catch them again from an alliance level up event.
	                    if (location != "0" && !locationList.Contains (location))
	                    {
		                    locationList.Add (location);
		                }
                    }
                }
            }

			// friendIds is written even when it is empty.
			friendContext ["friendIds"] = friendList.ToString ();
			
			// Each distinct location other than "0" is sent, comma-joined after the locale and a
			// space: locale "en" with locations 12 and 30 sends "en 12,30". GenerateFriendsList
			// later matches the filtered planet ids against these locations.
			if(locationList.Count > 0)
			{
				BaseComms.FilterFriendsPlanetsListForRelocation (mLocale + " " + string.Join(",", locationList.ToArray()));
			}
			else
			{
				SpawnNoAlliesWarningDialog();
			}
		}
        
		/// <summary>
		/// A one-button popup; pressing OK runs an empty handler.
		/// </summary>
		private void SpawnNoAlliesWarningDialog()
		{
			GenericPopupDialogController.ButtonSetup[] buttonList = new GenericPopupDialogController.ButtonSetup[1];
			buttonList[0] = new GenericPopupDialogController.ButtonSetup();
			buttonList[0].buttonType = GenericPopupDialogController.ButtonType.GenBlue;
			buttonList[0].label = "[/s.ok:U]";
			buttonList[0].id = "ok";
			
			AddPopupDialog("noalliesavail", 
			               "[/s.no_allies_added]", 
			               "[/s.no_allies_added_details]",
			               buttonList,
			               Call<GameObject>.Make(OnNoFriendsLoaded),
			               true);
		}
		
		/// <summary>
		/// Expects JSON holding a "friends" list of objects with nickname, userid, location and
		/// level. A missing key in an entry throws KeyNotFoundException, and entries that are not
		/// objects are skipped. Results go into "/dialog.relocate" in the same layout that
		/// CreateAllianceMemberList uses.
		/// </summary>
		private void OnFriendListRequestComplete(FrameworkResponse friendData)
		{
			StringBuilder friendList = new StringBuilder ();
			Context friendContext = Context.Root.Get("/dialog.relocate");
			List<string> locationList = new List<string> ();
			
			if(friendData.Successful == true && !string.IsNullOrEmpty(friendData.Data))
			{
				log.Info("Friends List Request Complete: ", friendData.Data);
				Dictionary<string, object> result = MiniJSON.Json.Deserialize(friendData.Data) as Dictionary<string, object>;
				
				if (result.ContainsKey("friends"))
				{
					object friendsEntry = result["friends"];
					if (friendsEntry is List<object>)
					{
						List<object> friendsList = friendsEntry as List<object>;
						for (int i = 0; i < friendsList.Count; ++i)
						{
							object entry = friendsList[i];
							if (entry is Dictionary<string, object>)
							{
								Dictionary<string, object> friendEntry = entry as Dictionary<string, object>;
								
								string name		= friendEntry["nickname"].ToString();
								string id 		= friendEntry["userid"].ToString();
								string location = friendEntry["location"].ToString();
								string level 	= friendEntry["level"].ToString();
								
								
								friendList.Append(id);
								
								if(i < friendsList.Count -1)
								{
									friendList.Append(",");
								}
								
								friendContext["friendsList." + id + ".name"]		= name.Replace('_', ' ');
								friendContext["friendsList." + id + ".location"] = location;
								friendContext["friendsList." + id + ".level"] 	= level;
								
								
								// Ignore 0 for friends as they are placed somewhere else and you dont know where. Filters can catch them again for an level up event.
								if (location != "0" && !locationList.Contains (location))
								{
									locationList.Add (location);
								}
							}
						}
                        friendContext["friendIds"] = friendList.ToString();
					}
				}
				
				// When no usable location was found, GenerateFriendsList(string.Empty) shows the
				// no-friends popup.
				if(locationList.Count > 0)
				{
					BaseComms.FilterFriendsPlanetsListForRelocation (mLocale + " " + string.Join(",", locationList.ToArray()));
				}
				else
				{
					GenerateFriendsList(string.Empty);
				}
			}
			else
			{
				// A failed or empty response only logs a warning; no popup is shown and the flow
				// stops here.
				if(friendData.Successful == false)
					log.Warn("Friend relocate data load failed.");
				else
					log.Warn("Friend relocate data marked as successful, but data was empty or null");
			}
		}	
		
		[System.Diagnostics.Conditional("UNITY_EDITOR")]
		private void DEBUGLoadDummyFriendData()
		{
		}
		
		/// <summary>
		/// Example: friendIds "a,b", with a at "12" and b at "30", and planet ids "12" gives
		/// friendIds "a" and opens the friend selector. With no match, or an empty list, the
		/// no-friends popup is shown instead. friendIds is overwritten with the filtered list
		/// before either path.
		/// </summary>
		private void GenerateFriendsList(string planetIdList)
		{
			if(planetIdList == string.Empty)
			{
				SpawnNoFriendsWarningDialog();
				return;
			}
			
			string[] planetIds = planetIdList.Split(',');
			Context relocateContext = Context.Root.Get("/dialog.relocate");
			
			string idList = string.Empty;
			relocateContext.TryGetValue("friendIds", out idList);
			string[] ids = idList.Split(',');
			List<string> availableFriends = new List<string>();
			for(int i = 0; i < ids.Length; ++i)
			{
				string friendLocation = string.Empty;
				string id = ids[i];
				relocateContext.TryGetValue("friendsList." + id + ".location", out friendLocation);
				for(int j = 0; j < planetIds.Length; ++j)
				{
					// See if this friend is on the list of available planets to relocate to.
					if(friendLocation == planetIds[j])
					{
						availableFriends.Add(id);
					}
				}
			}
			
			relocateContext["friendIds"] = string.Join(",", availableFriends.ToArray());

            if(availableFriends.Count > 0)
            {
                OnFriendDataReady();
            }
			else
			{
				SpawnNoFriendsWarningDialog();
			}
			
		}
        
		private void SpawnNoFriendsWarningDialog()
		{
			GenericPopupDialogController.ButtonSetup[] buttonList = new GenericPopupDialogController.ButtonSetup[1];
			buttonList[0] = new GenericPopupDialogController.ButtonSetup();
			buttonList[0].buttonType = GenericPopupDialogController.ButtonType.GenBlue;
			buttonList[0].label = "[/s.ok:U]";
			buttonList[0].id = "ok";
			
			AddPopupDialog("nofriendsavail", 
			               "[/s.no_friends_added]", 
			               "[/s.no_friends_added_details]",
			               buttonList,
			               Call<GameObject>.Make(OnNoFriendsLoaded),
			               true);
		}

		private void OnNoFriendsLoaded(GameObject obj)
		{
			
		}

		/// <summary>
		/// Disposes any running free timer, then calls itself once more with the field null to
		/// build the replacement, so the recursion is only one level deep.
		/// </summary>
		private void SetRelocateFreeTimer(int duration)
		{
			if(mRelocateFreeProcess != null)
			{
				// Clean up the previous process which is running, then run this one again.
				mRelocateFreeProcess.Dispose();
				mRelocateFreeProcess = null;
				SetRelocateFreeTimer(duration);
				return;
			}
			
			
			// If the full-path lookup gives null, the child is fetched from the "/dialog.relocate"
			// context instead.
			Context timerContext = Context.Root.Get("/dialog.relocate.freeTimeRemaining");
			if (timerContext == null)
			{
				Context relocateContext = Context.Root.Get("/dialog.relocate");
				timerContext = relocateContext.Get("freeTimeRemaining");
			}
			Call completeCallback = Call.Make (OnRelocateFreeTimerComplete);
			mRelocateFreeProcess = new ProgressProcess ();
			// Counts from duration down to 0 and writes progress into timerContext.
			mRelocateFreeProcess.Init (completeCallback, duration, 0, timerContext);			
			
			Scheduler.Inst.Register (mRelocateFreeProcess);
		}
		
		/// <summary>
		/// Refreshes an open relocation dialog so it shows the finished countdown, then disposes
		/// the process and clears the field.
		/// </summary>
		private void OnRelocateFreeTimerComplete()
		{
			DialogPackage relocationPackage = Singleton<UIManager>.Inst.GetDialogPackageWithTag("Relocation");
			if(relocationPackage != null
				&& relocationPackage.Dialog != null
				&& relocationPackage.Dialog is RelocationController)
			{
				((RelocationController) relocationPackage.Dialog).UpdateContext();
			}
			
			if(mRelocateFreeProcess != null)
			{
				mRelocateFreeProcess.Dispose();
				mRelocateFreeProcess = null;
			}
		}
		
		/// <summary>
		/// This timer refreshes an open relocation dialog before restarting. When an old process
		/// exists, the recursive call refreshes it a second time.
		/// </summary>
		private void SetRelocateInstTimer(int duration)
		{
			DialogPackage relocationPackage = Singleton<UIManager>.Inst.GetDialogPackageWithTag("Relocation");
			if(relocationPackage != null
				&& relocationPackage.Dialog is RelocationController)
			{
				((RelocationController) relocationPackage.Dialog).UpdateContext();
			}
			
			if(mRelocateInstProcess != null)
			{
				// Clean up the previous process which is running, then run this one again.
				mRelocateInstProcess.Dispose();
				mRelocateInstProcess = null;
				SetRelocateInstTimer(duration);
				return;
			}
			
			Context timerContext = Context.Root.Get("/dialog.relocate.instTimeRemaining");
			
			if(timerContext == null)
			{
				Context relocateContext = Context.Root.Get("/dialog.relocate");
				timerContext = relocateContext.Get ("instTimeRemaining");
			}
			Call completeCallback = Call.Make (OnRelocateInstTimerComplete);
			mRelocateInstProcess = new ProgressProcess ();
			mRelocateInstProcess.Init (completeCallback, duration, 0, timerContext);	
			
			Scheduler.Inst.Register (mRelocateInstProcess);
		}
		
		private void OnRelocateInstTimerComplete()
		{
			DialogPackage relocationPackage = Singleton<UIManager>.Inst.GetDialogPackageWithTag("Relocation");
			if(relocationPackage != null
				&& relocationPackage.Dialog != null
				&& relocationPackage.Dialog is RelocationController)
			{
				((RelocationController) relocationPackage.Dialog).UpdateContext();
			}
			
			if(mRelocateInstProcess != null)
			{
				mRelocateInstProcess.Dispose();
				mRelocateInstProcess = null;
			}
		}
		
		
		/// <summary>
		/// An existing timeout is reset to the new duration rather than replaced. Otherwise a new
		/// process is bound to "/dialog.relocate.timeoutTimeRemaining".
		/// </summary>
		private void SetRelocateTimeoutTimer(int duration)
		{
			if(mRelocateTimeOutProcess != null)
			{
				// Restart the timeout that is already running.
				mRelocateTimeOutProcess.Reset(duration,0,true);
				return;
			}
			
			
			Context timerContext = Context.Root.Get("/dialog.relocate.timeoutTimeRemaining");
			if (timerContext == null)
			{
				Context relocateContext = Context.Root.Get("/dialog.relocate");
				timerContext = relocateContext.Get("timeoutTimeRemaining");
			}
			Call completeCallback = Call.Make (OnRelocateTimeOutTimerComplete);
			mRelocateTimeOutProcess = new ProgressProcess ();
			mRelocateTimeOutProcess.Init (completeCallback, duration, 0, timerContext);			
			
			Scheduler.Inst.Register (mRelocateTimeOutProcess);
		}
		
		/// <summary>
		/// Unregisters the process from the Scheduler before disposing it, then clears the field so
		/// the next SetRelocateTimeoutTimer builds a fresh process.
		/// </summary>
		private void OnRelocateTimeOutTimerComplete()
		{
			// In this event the server didn't respond to our relocation reqeust, so the system has to basically fail.
			Singleton<UIManager>.Inst.CloseDialogWithTag("RelocationBlocker");
			if(mRelocateTimeOutProcess != null)
			{
				Scheduler.Inst.Unregister(mRelocateTimeOutProcess);
				mRelocateTimeOutProcess.Dispose();
				mRelocateTimeOutProcess = null;
			}
		}
		
		
		private void OnRelocateNoteClick()
		{

		}
		
		public void SpawnWhatsNewDialog(FrameworkReleaseNotesDescr descr)
		{
			Singleton<UIManager>.Inst.QueueDialog ("WhatsNew", "UIAssets/Prefabs/WhatsNew/WhatsNewDlg.prefab", Call<GameObject>.Make<FrameworkReleaseNotesDescr>(OnWhatsNewDialogLoad, descr), 1, 5);
		}
		
		public void OnWhatsNewDialogLoad(GameObject dialog, FrameworkReleaseNotesDescr descr)
		{
			WhatsNewController controller = dialog.GetComponent< WhatsNewController > ();
			if (controller != null)
			{
				controller.Init (descr);
			}
		}

		/// <summary>
		/// An unsuccessful response is ignored. A response with a non-zero error or no releaseNotes
		/// shows nothing.
		/// </summary>
		public void GenerateWhatsNewContent(FrameworkResponse resp)
		{
			if(resp.Successful)
			{
				log.Info ("Received initial What's New response: ", resp.Data);
				FrameworkReleaseNotesDescr releaseNotesDescr = Lib.Engine.Utils.JSONUtils.DeserialiseStr<FrameworkReleaseNotesDescr>(resp.Data);
				if(releaseNotesDescr.error != 0 || releaseNotesDescr.releaseNotes == null)
				{
					return;
				}
				SpawnWhatsNewDialog(releaseNotesDescr);
			}
		}

		/// <summary>
		/// Feeds a fixed successful response through GenerateWhatsNewContent, so the dialog can be
		/// shown without a framework call.
		/// </summary>
		private void DEBUGWhatsNew()
		{
			string data = "{\"releaseNotes\":{\"noteId\":5,\"archived\":0,\"popupTitle\":\"Test6\",\"youtubeCode\":\"\",\"imageLink\":\"\",\"body\":\"Test6\",\"popupDate\":\"2014-10-25\",\"localisation\":[{\"lang\":\"de_DE\",\"popupTitle\":\"\",\"youtubeCode\":\"\",\"imageLink\":\"\",\"body\":\"\"},{\"lang\":\"en_US\",\"popupTitle\":\"Test6\",\"youtubeCode\":\"\",\"imageLink\":\"\",\"body\":\"Test6\"},{\"lang\":\"es_ES\",\"popupTitle\":\"\",\"youtubeCode\":\"\",\"imageLink\":\"\",\"body\":\"\"},{\"lang\":\"fr_FR\",\"popupTitle\":\"Test7\",\"youtubeCode\":\"\",\"imageLink\":\"\",\"body\":\"Test7\"},{\"lang\":\"it_IT\",\"popupTitle\":\"\",\"youtubeCode\":\"\",\"imageLink\":\"\",\"body\":\"\"},{\"lang\":\"ja_JP\",\"popupTitle\":\"\",\"youtubeCode\":\"\",\"imageLink\":\"\",\"body\":\"\"},{\"lang\":\"ko_KR\",\"popupTitle\":\"\",\"youtubeCode\":\"\",\"imageLink\":\"\",\"body\":\"\"},{\"lang\":\"pt_BR\",\"popupTitle\":\"\",\"youtubeCode\":\"\",\"imageLink\":\"\",\"body\":\"\"},{\"lang\":\"ru_RU\",\"popupTitle\":\"\",\"youtubeCode\":\"\",\"imageLink\":\"\",\"body\":\"\"},{\"lang\":\"tr_TR\",\"popupTitle\":\"\",\"youtubeCode\":\"\",\"imageLink\":\"\",\"body\":\"\"},{\"lang\":\"zh_CN\",\"popupTitle\":\"\",\"youtubeCode\":\"\",\"imageLink\":\"\",\"body\":\"\"},{\"lang\":\"zh_TW\",\"popupTitle\":\"\",\"youtubeCode\":\"\",\"imageLink\":\"\",\"body\":\"\"}]},\"paging\":{\"previousId\":2,\"nextId\":0}}";
			FrameworkResponse resp = new FrameworkResponse();
			resp.Data = data;
			resp.Successful = true;
			GenerateWhatsNewContent(resp);
		}


		#region BattleFeedback
		/// <summary>
		/// Unhooks the dismiss handler from any previous alert before replacing it, so closing the
		/// old item cannot clear the reference to the new one. The handler is attached only if the
		/// new item was created.
		/// </summary>
		public void CreateBaseBattleNotification(Call onNotifClick)
		{
			if (mBaseBattleHudNotification != null)
			{
				mBaseBattleHudNotification.OnClose -= OnBattleNotificationDismiss;
			}
			mBaseBattleHudNotification = HUDNotificationManager.AddNotification("Battle", "baseUnderAttack",
			                                                                     Context.Root.Process("[/s.notification_BaseUnderAttack_upper]"), string.Empty,
			                                                                     false, false, false, true, Time.time, "Planet,Combat,Sector,CombatReplay", 10, onNotifClick, "UIAssets/Prefabs/UI/HUD/NotificationItemFCombat.prefab");
			if (mBaseBattleHudNotification != null)
			{
				mBaseBattleHudNotification.OnClose += OnBattleNotificationDismiss;
			}
		}

		/// <summary>
		/// Only force-closes the item; the field is cleared by OnBattleNotificationDismiss.
		/// </summary>
		public void CloseBaseBattleNotification()
		{
			if (mBaseBattleHudNotification != null)
				HUDNotificationManager.ForceCloseItem(mBaseBattleHudNotification);
		}

		/// <summary>
		/// A fleet already in mBattleItems is ignored. The HUD item is stored only if
		/// AddNotification returned one, so a failed add lets a later call try again. While a
		/// full-screen dialog is open in the base, planet or sector view, a join/ignore popup is
		/// also queued under "FleetInCombat" + fleetId.
		/// </summary>
		public void BattleInitiated(string fleetName, string fleetId)
		{
			if (mBattleItems.ContainsKey(fleetId) == true)
				return;

			//HUD Message
			HUDNotificationItem notif = HUDNotificationManager.AddNotification("Battle", fleetName,
			                                                          Context.Root.Process("[/s.notification_FleetInCombat_upper]"), fleetName,
			                                                          true, false, true, true, Time.time, "Base,Sector,Planet,BaseCombat,Combat,CombatReplay", 11,
			                                                          Call.Make<string>(Singleton<RootView>.Inst.OnCombatAlertClick, fleetId),
			                                                          "UIAssets/Prefabs/UI/HUD/NotificationItemFCombat.prefab");
			if (notif != null)
			{
				mBattleItems.Add(fleetId, notif);
			}

			if (Singleton<UIManager>.Inst.IsFullScreenDialogOpen())
			{
				if (CurrentViewType == RootView.ViewType.Base ||
				    CurrentViewType == RootView.ViewType.Planet ||
					CurrentViewType == RootView.ViewType.Sector)
				{
					GenericPopupDialogController.ButtonSetup[] buttonList = new GenericPopupDialogController.ButtonSetup[]{
						new GenericPopupDialogController.ButtonSetup() { buttonType = GenericPopupDialogController.ButtonType.GenBlue, id = "ok", label = "[/s.dialog_fleetbattle_join]"},
						new GenericPopupDialogController.ButtonSetup() { buttonType = GenericPopupDialogController.ButtonType.GenBlue, label = "[/s.dialog_fleetbattle_ignore]", id = "cancel"}
					};

					Context fleetContext = Context.Root.Get("instances.base." + fleetId);
					AddPriorityErrorPopupDialog ("FleetInCombat" + fleetId,
					                             fleetContext.Process("[/s.dialog_fleetbattle_title]"),
												 fleetContext.Process("[/s.dialog_fleetbattle_message]"),
												 buttonList,
					                             Call<GameObject>.Make<string> (Singleton<RootView>.Inst.OnFleetCombatJoinConfirm, fleetId),
					                             true, false);
				}
			}
		}


		/// <summary>
		/// Closes the fleet's HUD item and its join popup. The popup close runs even when no HUD
		/// item was stored.
		/// </summary>
		public void BattleEnd(string fleetId)
		{
			if (mBattleItems.ContainsKey(fleetId))
			{
				// Close any alert
				HUDNotificationItem item = null;
				mBattleItems.TryGetValue(fleetId, out item);
				if (item != null)
				{
                    item.HasBeenRead = true;
					HUDNotificationManager.ForceCloseItem(item);
				}

				// Remove refrence
				mBattleItems.Remove(fleetId);
			}

			// GetErrorPopupTag rebuilds the exact tag that AddPriorityErrorPopupDialog used in
			// BattleInitiated.
			Singleton<UIManager>.Inst.CloseDialogWithTag(GetErrorPopupTag("FleetInCombat" + fleetId));
		}

		/// <summary>
		/// Marks each alert read and force-closes it, then empties the dictionary. Join popups are
		/// not closed here.
		/// </summary>
		public void ClearAllBattleNotifications()
		{
			foreach(var item in mBattleItems.Values)
			{
				if (item != null)
				{
					item.HasBeenRead = true;
					HUDNotificationManager.ForceCloseItem(item);
				}
			}
			mBattleItems.Clear();
		}

		#endregion

		#region Alliance

		/// <summary>
		/// The open alliance dialog, or null. It is set when the dialog loads and cleared by the
		/// dialog's close handler.
		/// </summary>
		AllianceDialogController mAllianceUI = null;
		public AllianceDialogController AllianceUI
		{
			get { return mAllianceUI; }
		}

		/// <summary>
		/// Needs the "alliances" game feature; otherwise a popup with the disabled message is
		/// shown.
		/// </summary>
		public void SpawnAllianceDialog (string tab = null)
		{
			GameFeatureController gameFeatures = this.BaseController.GameFeatures;
			if (gameFeatures != null && gameFeatures.IsEnabled ("alliances"))
			{
				Singleton<UIManager>.Inst.QueueDialog( "Alliance", "UIAssets/Prefabs/Alliance/Alliance.prefab", Call<GameObject>.Make<string>(OnAllianceDialogLoaded, tab), 50, 10);
			}
			else
			{
				AddPopupDialog("alliancesdisabled","[/s.dialog_mr_title]","[/s.alliance_disabled_message]",GenericPopupDialogController.OkButtonSetup(GenericPopupDialogController.ButtonType.GenBlue), null, true);
			}
		}

		/// <summary>
		/// The close handler unsubscribes AllianceCreated from OnAllianceUIRefresh before dropping
		/// the reference, so a closed dialog is no longer refreshed. The subscription is made
		/// before Init, and the average level context is updated last.
		/// </summary>
		private void OnAllianceDialogLoaded(GameObject dialog, string tab)
		{

			mAllianceUI = dialog.GetComponent<AllianceDialogController>();
			mAllianceUI.OnDialogClosed += () => { 
				if (mAllianceUI != null) { 
					AllianceController.OnAllianceUIRefresh -= mAllianceUI.AllianceCreated;
					mAllianceUI = null; 
				} 
			};

			AllianceController.OnAllianceUIRefresh += mAllianceUI.AllianceCreated;
			mAllianceUI.Init(tab, PlayerLevel);

			AllianceController.UpdateAverageLevelContext();
		}

		#endregion Alliance

		/// <summary>
		/// Context-string popup: the tag gets the "GenericPopup_" prefix and the content comes from
		/// contextStr. OnContextPopupLoaded always makes it dismissable and sets backButtonCallback
		/// as its default action.
		/// </summary>
		public void AddPopupDialog(string tag, string contextStr, Call<GameObject> callback, string contextPath = "", string backButtonCallback = "", string prefab = "UIAssets/Prefabs/UI/Popups/GenericPopupDialog.prefab")
		{
			Singleton<UIManager>.Inst.QueueDialog(GetGenericPopupTag(tag), prefab, Call<GameObject>.Make<string, Call<GameObject>, string, string>(OnContextPopupLoaded, contextStr, callback, contextPath, backButtonCallback), 40, 0);
		}

		/// <summary>
		/// The same popup, except that OnUnClosablePopupLoaded turns off closing on button input
		/// after Init.
		/// </summary>
		public void AddUnclosablePopupDialog(string tag, string contextStr, Call<GameObject> callback, string contextPath = "")
		{
			Singleton<UIManager>.Inst.QueueDialog(GetGenericPopupTag(tag), "UIAssets/Prefabs/UI/Popups/GenericPopupDialog.prefab", Call<GameObject>.Make<string, Call<GameObject>, string>(OnUnClosablePopupLoaded, contextStr, callback, contextPath), 40, 0);
		}

		/// <summary>
		/// Builds the same "GenericPopup_" tag inline, and shows a title and message with no
		/// callback instead of a context string.
		/// </summary>
		public void AddUnclosablePopupDialog(string tag, string title, string message, string contextPath = "")
		{
			Singleton<UIManager>.Inst.QueueDialog(StringUtil.EmptyStringBuilder.Append("GenericPopup_").Append(tag).ToString(), "UIAssets/Prefabs/UI/Popups/GenericPopupDialog.prefab", Call<GameObject>.Make<string, string, string, string>(OnUnClosablePopupLoaded, tag, title, message, contextPath), 40, 0);
		}

		/// <summary>
		/// Cancel-process popup: the module controller is handed to the dialog before Init.
		/// </summary>
		public void AddProcessCancelDialog(string contextStr, Call<GameObject> callback, ModuleController controller, string contextBindString)
		{
			Singleton<UIManager>.Inst.QueueDialog("ProcessCancelPopup", "UIAssets/Prefabs/UI/Popups/CancelProcessConfirmationDialog.prefab", Call<GameObject>.Make<string, Call<GameObject>, ModuleController, string>(OnContextCancelPopupLoaded, contextStr, callback, controller, contextBindString), 40, 0);
		}

		public void AddAllianceInfoPopup(string allianceId, Call<string> onInviteAccepted, AllianceInfoBasic info = null)
		{
			Singleton<UIManager>.Inst.QueueDialog("AllianceInfoPopup", "UIAssets/Prefabs/UI/Popups/AllianceInfoDialog.prefab", Call<GameObject>.Make<string, Call<string>, AllianceInfoBasic>(OnAllianceInfoPopupLoaded, allianceId, onInviteAccepted, info), 40, 0);
		}

		private void OnContextPopupLoaded(object obj, string context, Call<GameObject> callback, string contextPath, string backButtonCallback)
		{
			GameObject dialog = obj as GameObject;
			GenericPopupDialogController popupDialog = dialog.GetComponent<GenericPopupDialogController>();
			popupDialog.IsDismissable = true; 
			popupDialog.DefaultAction = backButtonCallback;
			popupDialog.Init(context, callback, contextPath);
		}

		private void OnUnClosablePopupLoaded(object obj, string context, Call<GameObject> callback, string contextPath)
		{
			GameObject dialog = obj as GameObject;
			GenericPopupDialogController popupDialog = dialog.GetComponent<GenericPopupDialogController>();
			popupDialog.Init(context, callback, contextPath);
			popupDialog.CanCloseOnButtonInput = false;
		}
		
		private void OnUnClosablePopupLoaded(object obj, string tag, string title, string message, string contextPath)
		{
			GameObject dialog = obj as GameObject;
			GenericPopupDialogController popupDialog = dialog.GetComponent<GenericPopupDialogController>();
			popupDialog.Init(title, message, null, 0, contextPath, false);
			popupDialog.CanCloseOnButtonInput = false;
		}

		private void OnContextCancelPopupLoaded(object obj, string context, Call<GameObject> callback, ModuleController controller, string contextBindString)
		{
			GameObject dialog = obj as GameObject;
			global::Game.UIControllers.CancelProcessConfirmationDialog.CancelProcessConfirmationDialogController cancelProcessPopupDialog = dialog.GetComponent<global::Game.UIControllers.CancelProcessConfirmationDialog.CancelProcessConfirmationDialogController>();
			cancelProcessPopupDialog.InitProcessDialog(controller);
			cancelProcessPopupDialog.Init(context, callback, contextBindString);
		}

		/// <summary>
		/// The three-argument Init is used only when info was given.
		/// </summary>
		private void OnAllianceInfoPopupLoaded(object obj, string allianceId, Call<string> onInviteAccepted, AllianceInfoBasic info = null)
		{
			GameObject dialog = obj as GameObject;
			global::Game.UIControllers.AllianceInfoDialog.AllianceInfoDialogController allyInfoDialog = dialog.GetComponent<global::Game.UIControllers.AllianceInfoDialog.AllianceInfoDialogController>();
			if (info != null)
			{
				allyInfoDialog.Init(allianceId, onInviteAccepted, info);
			}
			else
			{
				allyInfoDialog.Init(allianceId, onInviteAccepted);
			}
		}
		
		/// <summary>
		/// The tags returned here are what CloseDialogWithTag needs to close a popup queued by the
		/// Add...Popup methods, for example "ErrorPopup_FleetInCombat7".
		/// </summary>
		public string GetGenericPopupTag(string tag)
		{
			return StringUtil.EmptyStringBuilder.Append("GenericPopup_").Append(tag).ToString();
		}
		
		public string GetErrorPopupTag(string tag)
		{
			return StringUtil.EmptyStringBuilder.Append("ErrorPopup_").Append(tag).ToString();
		}
		
		/// <summary>
		/// The three button-popup methods all end in OnPopupLoaded. They differ only in tag prefix,
		/// prefab and queue value: 40 for the generic and error popups, 35 for the priority error
		/// popup.
		/// </summary>
		public void AddPopupDialog(string tag, string title, string message, GenericPopupDialogController.ButtonSetup[] buttonList, Call<GameObject> callback, bool dismissable = false, bool forceInteractableInTutorial = false, string prefab = "UIAssets/Prefabs/UI/Popups/GenericPopupDialog.prefab")
		{
			Singleton<UIManager>.Inst.QueueDialog(GetGenericPopupTag(tag), prefab, Call<GameObject>.Make<string, string, GenericPopupDialogController.ButtonSetup[], Call<GameObject>, bool, bool>(OnPopupLoaded, title, message, buttonList, callback, dismissable, forceInteractableInTutorial), 40, 0);
		}
		
		public void AddErrorPopupDialog(string tag, string title, string message, GenericPopupDialogController.ButtonSetup[] buttonList, Call<GameObject> callback, bool dismissable = false, bool forceInteractableInTutorial = false)
		{
			Singleton<UIManager>.Inst.QueueDialog(GetErrorPopupTag(tag), "UIAssets/Prefabs/UI/Popups/ErrorPopupDialog.prefab", Call<GameObject>.Make<string, string, GenericPopupDialogController.ButtonSetup[], Call<GameObject>, bool, bool>(OnPopupLoaded, title, message, buttonList, callback, dismissable, forceInteractableInTutorial), 40, 0);
		}
		
		public void AddPriorityErrorPopupDialog(string tag, string title, string message, GenericPopupDialogController.ButtonSetup[] buttonList, Call<GameObject> callback, bool dismissable = false, bool forceInteractableInTutorial = false)
		{
			Singleton<UIManager>.Inst.QueueDialog(GetErrorPopupTag(tag), "UIAssets/Prefabs/UI/Popups/ErrorPopupDialog.prefab", Call<GameObject>.Make<string, string, GenericPopupDialogController.ButtonSetup[], Call<GameObject>, bool, bool>(OnPopupLoaded, title, message, buttonList, callback, dismissable, forceInteractableInTutorial), 35, 0);
		}
		
		/// <summary>
		/// Init gets the button count before the buttons are added in array order. dismissable is
		/// applied only when true, so false leaves the prefab's own setting.
		/// </summary>
		private void OnPopupLoaded(object obj, string title, string message, GenericPopupDialogController.ButtonSetup[] buttonList, Call<GameObject> callback, bool dismissable = false, bool forceInteractableInTutorial = false)
		{
			GameObject dialog = obj as GameObject;
			GenericPopupDialogController popupDialog = dialog.GetComponent<GenericPopupDialogController>();
			popupDialog.Init(title, message, callback, buttonList.Length, string.Empty, forceInteractableInTutorial);
			for(int i = 0; i < buttonList.Length; ++i)
			{
				popupDialog.AddButton(buttonList[i]);
			}
			
			if(dismissable)
			{
				popupDialog.IsDismissable = dismissable;
			}
		}
		
		/// <summary>
		/// Only the "yes" button, with a base controller and a MissionsController present, triggers
		/// ForceCollectMission.
		/// </summary>
		private void OnMissionResourcesFullConfirmation(GameObject button, string missionId)
		{
			if(button.name == "yes" && BaseController != null)
			{
				MissionsController missionsController = BaseController.FindFirstObj<MissionsController>();
				if(missionsController != null)
				{
					missionsController.ForceCollectMission(missionId);
				}
			}
		}
		
		/// <summary>
		/// The id defaults to "0"; the response is passed to GenerateWhatsNewContent.
		/// </summary>
		public void SpawnReleaseNotes(string id="0")
		{
			FrameworkComms.GetReleaseNotes(id, Call<FrameworkResponse>.Make(GenerateWhatsNewContent));
		}
		
		/// <summary>
		/// The string passed in is bound to the popup callback and reaches
		/// OnMissionResourcesFullConfirmation unchanged.
		/// </summary>
		public void SpawnMissionsResourceFullConfirmationDialog(string amount)
		{
			AddPopupDialog("nesmiss", "/dialog.messagebox.nesmiss", Call<GameObject>.Make<string>(OnMissionResourcesFullConfirmation, amount));
		}

		/// <summary>
		/// Unparsable or zero stamps return 0f; otherwise the stamp divided by 1000 is returned, so
		/// "2500" gives 2.5f.
		/// </summary>
		public static float ServerTimeStampToFloat(string timeStamp)
		{
			long longStamp = 0;
			long.TryParse(timeStamp, out longStamp);
			if (longStamp == 0)
				return 0f;
			
			return longStamp / 1000f;
		}
		
		/// <summary>
		/// Resets the session flags, so the next session queries the sale again and treats its
		/// first stored events as a silent replay.
		/// </summary>
		public void OnDispose()
		{
			mNewUserHasBeenQueried = false;
			mInitialPersistentEventsReceived = false;
		}
	
	
	}
}
