using Lib.Core.Process;
using Lib.Core.TaskScheduler;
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
	public class GuestUpgradeSpawnerProcess : BaseProcess
	{
		private const float SPAWN_DELAY = 1.5f;

		private readonly Call mOnSpawn;
		private float mElapsed;

		public GuestUpgradeSpawnerProcess(Call onSpawn)
		{
			mOnSpawn = onSpawn;
		}

		public override bool Update(float deltaTime)
		{
			mElapsed += deltaTime;
			if (mElapsed < SPAWN_DELAY || Singleton<UIManager>.Inst.CurrentToast != null)
			{
				return false;
			}
			if (mOnSpawn != null)
			{
				mOnSpawn.Process();
			}
			return true;
		}
	}
}
