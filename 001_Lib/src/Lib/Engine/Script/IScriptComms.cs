namespace Lib.Engine.Script
{
	/// <summary>
	/// Where a script instance reports to: the script server that drives it (ScriptServer).
	/// </summary>
	public interface IScriptComms
	{
		void SkipTutorial();

		/// <summary>
		/// The suspended script resumed with no data.
		/// </summary>
		void ResumeScript(string id, string responseId);

		/// <summary>
		/// The suspended script resumed with data for the server.
		/// </summary>
		void ReturnScriptVariable(string id, string responseId, string data);

		void SendClientScriptVersion(string id, int version);
	}
}
