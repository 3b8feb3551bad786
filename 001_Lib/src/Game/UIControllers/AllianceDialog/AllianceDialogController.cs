using Lib.Core.Logging;

namespace Game.UIControllers.AllianceDialog
{
	/// <summary>
	/// The alliance screen: the player's alliance, or the ways to create or join one.
	/// </summary>
	public class AllianceDialogController : DialogController
	{
		private static readonly Logger log = Log.GetLoggerForClass(typeof(AllianceDialogController));

		private string mTab;

		/// <summary>
		/// Opens the screen at the tab (null for the first) for a player of the given level.
		/// </summary>
		public void Init(string tab, int playerLevel)
		{
			mTab = tab;
			log.Info("Alliance opened at tab ", tab, " for level ", playerLevel);
		}

		/// <summary>
		/// The player's alliance data changed (an alliance was created, joined or left): the
		/// alliance controller calls it while the screen is open.
		/// </summary>
		public void AllianceCreated()
		{
			log.Info("Alliance data changed; the screen shows tab ", mTab);
		}
	}
}
