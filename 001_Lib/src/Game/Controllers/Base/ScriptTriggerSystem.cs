using Lib.Core.Logging;

namespace Game.Controllers.Base
{
	/// <summary>
	/// The base's script triggers: named steps (as "SR1") that the game's tutorial scripts wait
	/// for. The client runs no tutorial scripts yet, so a trigger is only logged.
	/// </summary>
	public class ScriptTriggerSystem
	{
		private static readonly Logger log = Log.GetLoggerForClass(typeof(ScriptTriggerSystem));

		public void Trigger(string name)
		{
			log.Info("Script trigger ", name);
		}
	}
}
