using System;
using System.Collections.Generic;
using Lib.Core.Logging;
using Lib.Core.Utils;

namespace Lib.Engine.Script
{
	/// <summary>
	/// The script instances by id, reached through Singleton&lt;ScriptManager&gt;.Inst. Script
	/// lines, from the script server or from the game server through the gateway, are
	/// comma-separated tokens: "crs", [1] the instance id, [2] the response id, [3] and [4] not
	/// read here, [5] the command, then its arguments, e.g. crs,ss,1,unknown,0,csc,path cpath.
	/// The game ticks Update each frame.
	/// </summary>
	public class ScriptManager : Singleton<ScriptManager>
	{
		private static readonly Logger log = Log.GetLoggerForClass(typeof(ScriptManager));

		private readonly Dictionary<string, ScriptInstance> mInstances = new Dictionary<string, ScriptInstance>();

		/// <summary>
		/// Makes the instance with that id, reporting to comms, in place of any before it; debug
		/// binds the debug command library to it.
		/// </summary>
		public void ResponseOnNewInstance(string id, IScriptComms comms, bool debug)
		{
			ScriptInstance instance = new ScriptInstance(id, comms);
			if (debug)
			{
				instance.AddLibrary(new ScriptFunctionDebugLibrary());
			}
			mInstances[id] = instance;
		}

		/// <summary>
		/// Calls the line's command on its instance; the tokens after the command are joined back
		/// with commas into the arguments' text. Returns whether a command ran: false for a command
		/// that threw, which is logged.
		/// </summary>
		public bool Dispatch(string[] tokens)
		{
			ScriptInstance instance;
			if (tokens.Length < 6 || !mInstances.TryGetValue(tokens[1], out instance))
			{
				log.Warn("No script instance for the line: ", string.Join(",", tokens));
				return false;
			}
			try
			{
				return instance.Call(tokens[2], tokens[5], string.Join(",", tokens, 6, tokens.Length - 6));
			}
			catch (Exception e)
			{
				log.Error("Script line failed: ", string.Join(",", tokens), ": ", e);
				return false;
			}
		}

		/// <summary>
		/// Ends the wait of the instance with that id unanswered: its comms has answered for it.
		/// </summary>
		public void DropWait(string id)
		{
			ScriptInstance instance;
			if (mInstances.TryGetValue(id, out instance))
			{
				instance.DropWait();
			}
		}

		public void Update(float dt)
		{
			foreach (ScriptInstance instance in mInstances.Values)
			{
				instance.Update(dt);
			}
		}
	}
}
