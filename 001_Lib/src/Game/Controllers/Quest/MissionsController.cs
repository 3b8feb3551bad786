using Lib.Core.Logging;

namespace Game.Controllers.Quest
{
	/// <summary>
	/// The player's missions: a node per mission id holding its "state" ("claim", "hide", ...);
	/// the missions themselves are described under /missions.
	/// </summary>
	public class MissionsController : GameController
	{
		private static readonly Logger log = Log.GetLoggerForClass(typeof(MissionsController));

		/// <summary>
		/// The player collects the mission's reward even though the base cannot hold it all. The
		/// gateway has no command for it, so the request is kept in the mission's node, as
		/// "forceCollect".
		/// </summary>
		public void ForceCollectMission(string missionId)
		{
			CurrentContext[missionId + ".forceCollect"] = true;
			log.Info("Mission ", missionId, " to be collected in full");
		}
	}
}
