using Lib.Core.Logging;

namespace Game.UIControllers.Relocation
{
	/// <summary>
	/// The screen that blocks the game while a relocation step waits for the server: "stage1"
	/// while asking whether the base can relocate, "stage2" while buying the relocation, "stage3"
	/// while the base relocates. The back button does not close it.
	/// </summary>
	public class CanRelocateBlockController : DialogController
	{
		private static readonly Logger log = Log.GetLoggerForClass(typeof(CanRelocateBlockController));

		/// <summary>
		/// Logs the step the blocker waits on; called again as the relocation moves on.
		/// </summary>
		public void Init(string stage)
		{
			log.Info("Relocation blocker at ", stage);
		}
	}
}
