using System.IO;
using Game.Comms;
using Game.Comms.Base;
using Game.Comms.Framework;
using Game.Entity;
using Game.UIControllers.ChatDialog;
using Lib.Core.Logging;
using Lib.Core.Utils;
using Lib.Engine.Entity.UI;
using Lib.Engine.Entity.UI.UIManagement;
using Lib.Engine.Entity.UI.UIManagement.HH_ContextMenu;
using Lib.Engine.GameData;
using Lib.Engine.Script;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// The bootstrap behaviour on the first scene's object. It loads the settings and the string
	/// table, sets the client going and ticks it each frame.
	/// </summary>
	public class Game : MonoBehaviour
	{
		private static readonly Logger log = Log.GetLoggerForClass(typeof(Game));

		public static Game Inst { get; private set; }

		public LoadingScreen LoadingScreen { get; private set; }

		private GatewayConnection mGateway;

		private void Awake()
		{
			Inst = this;
			string settingsPath = Path.Combine(Application.streamingAssetsPath, "Config.json");
			Config config = Singleton<Config>.Inst;
			config.Load(settingsPath);
			log.Info("Settings read from ", settingsPath, ": gateway ", config.GATEWAY_HOST, ":", config.GATEWAY_PORT,
				", script server ", string.IsNullOrEmpty(config.SCRIPT_SERVER) ? "not set" : config.SCRIPT_SERVER);

			string stringsPath = Path.Combine(Application.streamingAssetsPath, "s.json");
			Context.Root.Get("s").LoadJson(File.ReadAllText(stringsPath));
			log.Info("String table read from ", stringsPath);

			ConnectGateway(config);
			if (!string.IsNullOrEmpty(config.SCRIPT_SERVER))
			{
				log.Info("Script server at ", config.SCRIPT_SERVER, ", as user ", config.USER_ID);
				ScriptServer.Inst.Init(config.USER_ID, config.SCRIPT_SERVER, RootView.Inst.BaseComms);
			}

			LoadingScreen = new GameObject("LoadingScreen").AddComponent<LoadingScreen>();
			CreateUI();
		}

		/// <summary>
		/// Makes the UI root with the HUD layer (its notifications go to RootView), the chat, a layer
		/// for each priority the screens queue dialogs on, and the toast layer, and hands them to the
		/// UI manager; adds the UI camera and the context menu.
		/// </summary>
		private void CreateUI()
		{
			GameObject root = new GameObject("UI Root");
			root.AddComponent<UIRoot>();
			UIManager ui = UIManager.Inst;
			ui.Init(root);
			// The HUD, under the dialogs: the notifications.
			RootView.Inst.NotificationManager = new HUDNotificationManager(AddLayer(root, "HUD"));
			// The chat, with the HUD: it follows the base when the base relocates.
			RootView.Inst.ChatController = AddLayer(root, "Chat").AddComponent<ChatUIController>();
			// What's new, over everything.
			ui.AddQueue(new DialogQueue(1, AddLayer(root, "Dialogs 1")));
			// Error popups that must show over the others, even over a full screen; the coin store.
			ui.AddQueue(new DialogQueue(35, AddLayer(root, "Dialogs 35")));
			// Popups.
			ui.AddQueue(new DialogQueue(40, AddLayer(root, "Dialogs 40")));
			// The popups of the full-screen screens (item selector, blueprint, stats and research).
			ui.AddQueue(new DialogQueue(45, AddLayer(root, "Dialogs 45")));
			// The full-screen screens (store, ship factory, settings, missions, alliance, relocation, ...):
			// they cover the HUD and the game, and the one on top hides those under it.
			ui.AddQueue(new DialogQueue(50, AddLayer(root, "Dialogs 50")) { IsFullScreen = true, DialogsHideLowerPriorityDialogs = true });
			ui.ToastRoot = AddLayer(root, "Toasts");
			AddLayer(root, "Camera").AddComponent<UICamera>();
			// The context menu of the selected object, hidden while nothing is selected.
			GameObject contextMenu = AddLayer(root, "ContextMenu");
			AddLayer(contextMenu, "InfoPanel").AddComponent<ContextMenuInfoPanel>();
			RootView.Inst.ContextMenu = contextMenu.AddComponent<ContextMenu>();
			contextMenu.SetActive(false);
			log.Info("UI up: the HUD, the chat, dialog queues 1, 35, 40, 45 and 50 (full screen), the toast layer, the UI camera and the context menu (hidden) under ", root.name);
		}

		private static GameObject AddLayer(GameObject root, string name)
		{
			GameObject layer = new GameObject(name);
			layer.transform.SetParent(root.transform, false);
			return layer;
		}

		/// <summary>
		/// The client is ready once every object's Awake has run: it shows the player's base, and
		/// the UI manager opens the dialogs asked for until now.
		/// </summary>
		private void Start()
		{
			RootView.Inst.RequestBaseView();
			UIManager.Inst.OnGameReady();
		}

		/// <summary>
		/// Sets up the gateway's base and framework connections on RootView and starts connecting to
		/// the gateway named in the settings; without one the client runs on, and says so.
		/// </summary>
		private void ConnectGateway(Config config)
		{
			mGateway = new GatewayConnection();
			RootView.Inst.BaseComms = new BaseGatewayConnection(mGateway);
			RootView.Inst.FrameworkComms = new FrameworkGatewayConnection(mGateway);
			log.Info("Connecting to the gateway at ", config.GATEWAY_HOST, ":", config.GATEWAY_PORT);
			mGateway.Connect(config.GATEWAY_HOST, config.GATEWAY_PORT);
		}

		private void Update()
		{
			Singleton<Scheduler>.Inst.Update(Time.deltaTime);
			mGateway.Update();
			ScriptServer.Inst.Update(Time.deltaTime);
			Singleton<ScriptManager>.Inst.Update(Time.deltaTime);
		}
	}
}
