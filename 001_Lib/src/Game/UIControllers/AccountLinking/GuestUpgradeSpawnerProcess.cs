using Lib.Core.Process;
using Lib.Core.Utils;
using Lib.Engine.Entity.UI.UIManagement;

namespace Game.UIControllers.AccountLinking
{
	/// <summary>
	/// Holds back the guest's upgrade prompt, which a level-up asks for, until the level-up has
	/// been shown: at least SPAWN_DELAY seconds (the level-up toast starts a second after it is
	/// queued) and then until no toast is showing. Then it calls its spawn call once and finishes.
	/// Disposing it first drops the prompt.
	/// </summary>
	public class GuestUpgradeSpawnerProcess : ScheduledCall
	{
		private const float SPAWN_DELAY = 1.5f;

		public GuestUpgradeSpawnerProcess(Call onSpawn) : base(onSpawn, SPAWN_DELAY)
		{
		}

		protected override bool IsReady()
		{
			return Singleton<UIManager>.Inst.CurrentToast == null;
		}
	}
}
