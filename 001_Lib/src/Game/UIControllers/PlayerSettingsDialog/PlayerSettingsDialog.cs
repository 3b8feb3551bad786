using Game.UIControllers.PlayerFeed;
using Lib.Core.Logging;

namespace Game.UIControllers.PlayerSettingsDialog
{
	/// <summary>
	/// The player's settings, by tab, with the player's feed.
	/// </summary>
	public class PlayerSettingsDialog : DialogController
	{
		private static readonly Logger log = Log.GetLoggerForClass(typeof(PlayerSettingsDialog));

		/// <summary>
		/// Opens the settings at the tab (null for the first), with the feed they list.
		/// </summary>
		public void Init(string tab, FeedManager feedManager)
		{
			log.Info("Player settings opened at tab ", tab);
		}
	}
}
