using Game.UIControllers;
using Lib.Core.Logging;

namespace Assets.Game.Src.Game.UIControllers
{
	/// <summary>
	/// The missions dialog of handheld devices.
	/// </summary>
	public class MissionsDialogHH : DialogController
	{
		private static readonly Logger log = Log.GetLoggerForClass(typeof(MissionsDialogHH));

		/// <summary>
		/// Opens the dialog at the tab ("active", ...) with the mission selected.
		/// </summary>
		public void Init(string tab, string missionId)
		{
			log.Info("Missions opened at tab ", tab, ", mission ", missionId);
		}
	}
}
