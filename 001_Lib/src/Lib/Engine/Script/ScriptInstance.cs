using System;
using System.Collections.Generic;

namespace Lib.Engine.Script
{
	/// <summary>
	/// One script driven by a server: the commands its libraries registered, and its suspension.
	/// A command that answers later suspends the instance; each frame, while suspended, its
	/// libraries are polled, and the first that resumes it hands the result to the comms.
	/// </summary>
	public class ScriptInstance
	{
		private readonly string mId;
		private readonly IScriptComms mComms;
		private readonly List<ScriptFunctionLibrary> mLibraries = new List<ScriptFunctionLibrary>();
		private readonly Dictionary<string, Function> mFunctions = new Dictionary<string, Function>();
		private bool mSuspended;
		/// <summary>
		/// The response id of the last command called, given back with its result.
		/// </summary>
		private string mResponseId;

		private class Function
		{
			public int ArgCount;
			public Action<string[]> Run;
		}

		public ScriptInstance(string id, IScriptComms comms)
		{
			mId = id;
			mComms = comms;
		}

		public void AddLibrary(ScriptFunctionLibrary library)
		{
			mLibraries.Add(library);
			library.Init(this);
		}

		/// <summary>
		/// Called by the libraries as they register their commands; a later name replaces an
		/// earlier one.
		/// </summary>
		public void Register(string name, int argCount, Action<string[]> run)
		{
			mFunctions[name] = new Function { ArgCount = argCount, Run = run };
		}

		/// <summary>
		/// Calls the command with the arguments read from text: split on spaces, the last keeping
		/// the spaces left. Returns false, calling nothing, for an unknown command or too few
		/// arguments.
		/// </summary>
		public bool Call(string responseId, string name, string text)
		{
			Function function;
			if (!mFunctions.TryGetValue(name, out function))
			{
				return false;
			}
			string[] args = text.Length == 0 ? new string[0] : text.Split(new[] { ' ' }, Math.Max(function.ArgCount, 1));
			if (args.Length < function.ArgCount)
			{
				return false;
			}
			mResponseId = responseId;
			function.Run(args);
			return true;
		}

		public void SuspendExecution()
		{
			mSuspended = true;
		}

		/// <summary>
		/// Ends the suspension with no result; each library drops what it was waiting for.
		/// </summary>
		public void DropWait()
		{
			mSuspended = false;
			foreach (ScriptFunctionLibrary library in mLibraries)
			{
				library.DropWait();
			}
		}

		public void Update(float dt)
		{
			if (!mSuspended)
			{
				return;
			}
			foreach (ScriptFunctionLibrary library in mLibraries)
			{
				string data = null;
				ScriptUpdateState state = library.UpdateSuspended(dt, ref data);
				if (state == ScriptUpdateState.ResumeWithString)
				{
					mSuspended = false;
					mComms.ReturnScriptVariable(mId, mResponseId, data);
					return;
				}
				if (state == ScriptUpdateState.Resume)
				{
					mSuspended = false;
					mComms.ResumeScript(mId, mResponseId);
					return;
				}
			}
		}
	}
}
