namespace Lib.Engine.Script
{
	/// <summary>
	/// Where ScriptServer sends the script channel's base debug command ("bs"): the game's
	/// server, through the gateway's base connection.
	/// </summary>
	public interface IScriptDebug
	{
		void DebugCommand(string cmd);
	}
}
