using System.IO;
using Lib.Core.Logging;
using Lib.Core.Utils;
using Lib.Engine.GameData;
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

			LoadingScreen = new GameObject("LoadingScreen").AddComponent<LoadingScreen>();
		}

		private void Update()
		{
			Singleton<Scheduler>.Inst.Update(Time.deltaTime);
		}
	}
}
