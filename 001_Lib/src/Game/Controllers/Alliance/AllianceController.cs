using System;

namespace Game.Controllers.Alliance
{
	/// <summary>
	/// The player's alliance, reached through RootView.Inst.AllianceControl: the game data at
	/// /instances.alliance, with a node per member (AllianceMemberController).
	/// </summary>
	public class AllianceController : GameController
	{
		/// <summary>
		/// Raised when the server's data for the alliance changes, for the alliance screen to
		/// show it again.
		/// </summary>
		public event Action OnAllianceUIRefresh;

		/// <summary>
		/// Writes the members' average level, rounded down, to "averageLevel" (0 without members).
		/// </summary>
		public void UpdateAverageLevelContext()
		{
			int count = 0;
			int total = 0;
			foreach (AllianceMemberController member in FindAllObjectsOf<AllianceMemberController>())
			{
				total += member.Level;
				++count;
			}
			CurrentContext["averageLevel"] = count == 0 ? 0 : total / count;
		}

		protected override void OnDataMerged()
		{
			if (OnAllianceUIRefresh != null)
			{
				OnAllianceUIRefresh();
			}
		}
	}
}
