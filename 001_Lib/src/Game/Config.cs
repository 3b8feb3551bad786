using System.IO;
using Newtonsoft.Json;

namespace Game
{
	/// <summary>
	/// The client's settings, reached through Singleton&lt;Config&gt;.Inst. The bootstrap loads them
	/// from the settings file shipped in StreamingAssets; a setting missing there keeps its default.
	/// </summary>
	public class Config : Lib.Core.Utils.Singleton<Config>
	{
		/// <summary>
		/// The gateway server the client connects to on start.
		/// </summary>
		public string GATEWAY_HOST = "localhost";
		public int GATEWAY_PORT = 16660;
		/// <summary>
		/// host:port of the script server that drives the debug channel; empty when none is used.
		/// </summary>
		public string SCRIPT_SERVER = string.Empty;
		public string USER_ID = "1";
		/// <summary>
		/// The store's licence key for in-app billing; shipped empty.
		/// </summary>
		public string GOOGLE_STORE_KEY = string.Empty;

		public void Load(string path)
		{
			JsonConvert.PopulateObject(File.ReadAllText(path), this);
		}
	}
}
