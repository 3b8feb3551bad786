using Game.Comms.Base;
using Game.Comms.Framework;
using Game.Controllers;
using Game.Controllers.Alliance;
using Game.Controllers.Base;
using Game.Descriptor;
using Game.Entity.Area;
using Game.Entity.Base;
using Game.UIControllers.ChatDialog;
using Game.UIControllers.PlayerFeed;
using Lib.Core.Logging;
using Lib.Core.Process;
using Lib.Core.Utils;
using Lib.Engine.Entity.UI;
using Lib.Engine.Entity.UI.UIManagement;
using Lib.Engine.Entity.UI.UIManagement.HH_ContextMenu;
using Lib.Engine.Platform;
using UnityEngine;

namespace Game.Entity
{
	/// <summary>
	/// The root of the client's views, reached through RootView.Inst: the screens get the comms,
	/// controllers and view switches through it.
	/// </summary>
	public class RootView : Singleton<RootView>
	{
		/// <summary>
		/// The kinds of view the root view shows; None while it shows none.
		/// </summary>
		public enum ViewType
		{
			None,
			Base,
			Planet,
			Sector,
		}

		/// <summary>
		/// Whether the tutorial is running.
		/// </summary>
		public enum TutorialStateType
		{
			Inactive,
			Active,
		}

		private static readonly Logger log = Log.GetLoggerForClass(typeof(RootView));

		private const string BASE_PATH = "/instances.base";
		private const string ALLIANCE_PATH = "/instances.alliance";
		private const string OK_BUTTON = "ok";
		private const string DENIED_POPUP_TAG = "GenericPopup_";
		private const string POPUP_PREFAB = "UIAssets/Prefabs/UI/Popups/GenericPopupDialog.prefab";
		private const int POPUP_PRIORITY = 40;
		private const string MESSAGE_BOX_PATH = "/dialog.messagebox.";
		private const string STORE_PATH = "dialog.StoreMenu";

		/// <summary>
		/// The game server's commands and lines over the gateway; set by the bootstrap on start.
		/// </summary>
		public BaseGatewayConnection BaseComms { get; set; }
		/// <summary>
		/// The framework API calls over the gateway; set by the bootstrap on start.
		/// </summary>
		public FrameworkGatewayConnection FrameworkComms { get; set; }
		/// <summary>
		/// Whether the game's own objects under the dialogs are shown; the UI manager clears it while
		/// a full-screen dialog is open.
		/// </summary>
		public bool ShowGameObjects { get; set; } = true;
		/// <summary>
		/// The controller of the player's base: the game data at /instances.base; null until the
		/// server has sent it.
		/// </summary>
		public BaseController BaseControl
		{
			get { return GameController.At<BaseController>(BASE_PATH); }
		}

		/// <summary>
		/// Raised when the server's answer to BaseComms.Store() arrives: the store's data merged at
		/// /dialog.StoreMenu.
		/// </summary>
		public event System.Action OnStoreReady;

		/// <summary>
		/// Called when the server has merged data at a path ("/" for the root).
		/// </summary>
		public void OnGameDataMerged(string path)
		{
			if (path.TrimStart('/') == STORE_PATH && OnStoreReady != null)
			{
				OnStoreReady();
			}
		}
		/// <summary>
		/// The context menu of the selected object; set by the bootstrap on start.
		/// </summary>
		public ContextMenu ContextMenu { get; set; }

		/// <summary>
		/// Seconds a battle result toast shows.
		/// </summary>
		private const float BATTLE_TOAST_SECONDS = 5.0f;

		/// <summary>
		/// Shows a battle's result as a toast, tagged with the battle's id. The result's own toast
		/// comes with the combat screens; until then the default toast stands for it.
		/// </summary>
		public void LoadBattleToast(BattleResultDescr result, string battleId)
		{
			Singleton<UIManager>.Inst.QueueToast("BattleResult_" + battleId, UIManager.DefaultToastLocation, BATTLE_TOAST_SECONDS);
		}

		/// <summary>
		/// The HUD's notifications; set by the bootstrap with the HUD layer.
		/// </summary>
		public HUDNotificationManager NotificationManager { get; set; }

		/// <summary>
		/// The player's feed, the list of past events the player settings show.
		/// </summary>
		public FeedManager FeedManager { get; } = new FeedManager();

		/// <summary>
		/// The calls to the platform the client runs on.
		/// </summary>
		public PlatformComms PlatformComms { get; } = new PlatformComms();

		/// <summary>
		/// The chat; set by the bootstrap with the HUD.
		/// </summary>
		public ChatUIController ChatController { get; set; }

		/// <summary>
		/// The view shown; null while none is.
		/// </summary>
		public CommonView CurrentView { get; private set; }

		public ViewType CurrentViewType { get; private set; }

		/// <summary>
		/// Set by the tutorial while it runs.
		/// </summary>
		public TutorialStateType TutorialState { get; set; }

		/// <summary>
		/// The player's alliance: the game data at /instances.alliance; null when there is none.
		/// </summary>
		public AllianceController AllianceControl
		{
			get { return GameController.At<AllianceController>(ALLIANCE_PATH); }
		}

		/// <summary>
		/// The controller of the view shown: the base's in the base view; the planet and sector
		/// views have none.
		/// </summary>
		public GameController CurrentController
		{
			get { return CurrentViewType == ViewType.Base ? BaseControl : null; }
		}

		/// <summary>
		/// Whether the base is under attack: its "inCombat" is 1 or true.
		/// </summary>
		public bool BaseInCombat
		{
			get
			{
				BaseController baseControl = BaseControl;
				return baseControl != null && baseControl.CurrentContext.IsFlagSet("inCombat");
			}
		}

		/// <summary>
		/// The player's level: the base's "level".
		/// </summary>
		public int PlayerLevel
		{
			get { return BaseValue("level", 0); }
		}

		/// <summary>
		/// The id of the planet the base is on: the base's "planet".
		/// </summary>
		public string HomePlanet
		{
			get { return BaseValue<string>("planet", null); }
		}

		/// <summary>
		/// The ids of the equipment types ships take: the types under /objects whose "equipType" is
		/// "ship", in the order they arrived.
		/// </summary>
		public string[] ShipEquipmentTypeList()
		{
			return EquipmentTypeList("ship");
		}

		/// <summary>
		/// The ids of the component types modules take: the types under /objects whose "equipType"
		/// is "module", in the order they arrived.
		/// </summary>
		public string[] ModuleComponentTypeList()
		{
			return EquipmentTypeList("module");
		}

		/// <summary>
		/// Shows a view of the given kind (none for None), then calls onViewShown. Asking for the
		/// kind already shown keeps that view. targetId names the planet or sector to show.
		/// </summary>
		public void RequestView(ViewType viewType, string targetId, Call onViewShown)
		{
			if (viewType != CurrentViewType)
			{
				CurrentViewType = viewType;
				CurrentView = MakeView(viewType);
				log.Info("View ", viewType, targetId == null ? string.Empty : " " + targetId);
			}
			if (onViewShown != null)
			{
				onViewShown.Process();
			}
		}

		public void RequestBaseView()
		{
			RequestView(ViewType.Base, null, null);
		}

		/// <summary>
		/// The "return to base?" popup's answer: "ok" shows the base, then runs onReturned.
		/// </summary>
		public void OnReturnToBaseConfirmAction(GameObject button, Call onReturned)
		{
			if (button != null && button.name == OK_BUTTON)
			{
				RequestView(ViewType.Base, null, onReturned);
			}
		}

		/// <summary>
		/// Whether a map id (as a chat map link gives) names a map the player can go to: the sector
		/// the base is in, the base's "sector".
		/// </summary>
		public bool IsValidMetaMapId(int mapId)
		{
			return mapId > 0 && mapId == BaseValue("sector", 0);
		}

		/// <summary>
		/// Shows the sector map with the given id at the coordinates, marked there when highlight is
		/// set. The sector view draws nothing, so the place is logged.
		/// </summary>
		public void NavigateToMetaViewCoords(int mapId, Vector2 coords, bool highlight)
		{
			RequestView(ViewType.Sector, mapId.ToString(), null);
			log.Info("Sector ", mapId, " at ", coords, highlight ? ", marked" : string.Empty);
		}

		/// <summary>
		/// The server took the player's language. The client ships one string table, so the texts
		/// stay as they are.
		/// </summary>
		public void ResponseOnSetLanguage(string language)
		{
			log.Info("Language set to ", language);
		}

		/// <summary>
		/// The server refused an action for a reason (a code, as "fleetout"): the message box the
		/// game data holds for it at /dialog.messagebox.&lt;reason&gt; pops up. targetId and value
		/// ("-1" for none) say what was refused; the message box does not show them.
		/// </summary>
		public void HandleActionDeniedEvent(string reason, string targetId, string value)
		{
			log.Info("Action denied: ", reason);
			Singleton<UIManager>.Inst.QueueDialog(DENIED_POPUP_TAG + reason, POPUP_PREFAB,
				Call<GameObject>.Make<string>(OnDeniedPopupLoaded, reason), POPUP_PRIORITY, 0);
		}

		/// <summary>
		/// The fleet-in-combat notification was clicked: the player goes to the fleet's battle. The
		/// combat view comes with the combat screens; until then the request is logged.
		/// </summary>
		public void OnCombatAlertClick(string fleetId)
		{
			log.Info("Combat view asked for fleet ", fleetId, "; it comes with the combat screens");
		}

		/// <summary>
		/// The "join the battle?" popup's answer: "ok" goes to the fleet's battle.
		/// </summary>
		public void OnFleetCombatJoinConfirm(GameObject button, string fleetId)
		{
			if (button != null && button.name == OK_BUTTON)
			{
				OnCombatAlertClick(fleetId);
			}
		}

		private void OnDeniedPopupLoaded(GameObject popup, string reason)
		{
			popup.GetComponent<GenericPopupDialogController>().Init(MESSAGE_BOX_PATH + reason, null, string.Empty);
		}

		private static CommonView MakeView(ViewType viewType)
		{
			switch (viewType)
			{
			case ViewType.Base:
				return new BaseView();
			case ViewType.Planet:
				return new PlanetView();
			case ViewType.Sector:
				return new SectorView();
			default:
				return null;
			}
		}

		private static string[] EquipmentTypeList(string equipType)
		{
			System.Collections.Generic.List<string> ids = new System.Collections.Generic.List<string>();
			Lib.Engine.GameData.Context objects = Lib.Engine.GameData.Context.Root.Exists("/objects") as Lib.Engine.GameData.Context;
			if (objects != null)
			{
				foreach (string id in objects.Keys)
				{
					if (objects.GetValueOrElse(id + ".equipType", string.Empty) == equipType)
					{
						ids.Add(id);
					}
				}
			}
			return ids.ToArray();
		}

		private T BaseValue<T>(string key, T fallback)
		{
			BaseController baseControl = BaseControl;
			return baseControl == null ? fallback : baseControl.CurrentContext.GetValueOrElse(key, fallback);
		}
	}
}
