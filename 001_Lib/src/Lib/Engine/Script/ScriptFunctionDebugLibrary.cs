/*
 * Exposes debug commands to a script server under the "debug" library name. Most handlers block
 * the server with ScriptServer.Inst.Wait, do their work, and answer through RespondWith, which
 * stores a string and suspends the script instance. UpdateSuspended is then polled: the
 * ResumeNextFrame_WithData state hands the stored string back as serverReturnVariable. The wait
 * states keep returning Running until their condition holds, then call RespondWith themselves. UI
 * objects are reached through a path language (FindByPathTop and FindByPathNext) rooted at the
 * first UIRoot, and members are read or written by reflection over dotted property names.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Text;

using Lib.Core.Logging;
using Lib.Core.Process;
using Lib.Core.Utils;
using UnityEngine;

using Game.Entity;
using Lib.Engine.Entity;
using Lib.Engine.Event;
using Lib.Engine.GameData;
using Lib.Engine.Entity.UI.UIManagement;

namespace Lib.Engine.Script
{
	public class ScriptFunctionDebugLibrary : ScriptFunctionLibrary
	{
		public const string NAME = "debug";

		static Lib.Core.Logging.Logger log = Log.GetLoggerForClass(typeof(ScriptFunctionDebugLibrary));

		public override string Name { get { return NAME; } }

		/// <summary>
		/// Selects what UpdateSuspended does on each poll. None and any value not handled there
		/// fall through to the base class, and every value other than ResumeNextFrame_WithData is a
		/// condition being waited for.
		/// </summary>
		public enum SuspendReason
		{
			None,
			ResumeNextFrame_WithData,
			WaitForContextValuesUpdate,
			WaitForContextValuesExpected,
			WaitForGameObjectActiveChange,
			WaitForParameterToEqualValue
		}

		/// <summary>
		/// Written by the request handlers and by RespondWith, and read by UpdateSuspended. It
		/// holds one value at a time, so a new request replaces whatever wait was pending.
		/// </summary>
		private SuspendReason mSuspendReason;
		/// <summary>
		/// The reply queued by RespondWith. A later RespondWith before the next poll overwrites it,
		/// so the last call wins.
		/// </summary>
		private string mReturnToServerVariable;
		/// <summary>
		/// Context path polled by both context wait states; mInitialContextValue and
		/// mExpectedContextValue are the values it is compared with.
		/// </summary>
		private string mWaitValueContextPath;
		private string mInitialContextValue;
		private string mExpectedContextValue;
		/// <summary>
		/// Holds the game object path with ".activeInHierarchy" already appended, so the path
		/// resolves through FindByPathTop as a property lookup.
		/// </summary>
		private string mTargetGameObjectPath;
		private bool mLookingForActive;
		private string mWaitForExpectedValuePath;
		private string mTargetParameterValue;
		/// <summary>
		/// The numeric forms are filled by float.TryParse and used only by the ordered comparisons;
		/// "==" compares the raw strings instead.
		/// </summary>
		private float  mTargetParameterValueParsed;
		private string mCurrentParameterValue;
		private float  mCurrentParameterValueParsed;
		/// <summary>
		/// Holds one of "==", "&gt;", "&gt;=", "&lt;" or "&lt;="; any other text makes the poll
		/// answer "ERR".
		/// </summary>
		private string mCurrentTargetComparison;

		public override void Init(ScriptInstance instance)
		{
			base.Init(instance);
			// Maps each short command name to a handler taking its string arguments. "sos" hands
			// the raw string to SetGameObjectProperty, while "sof" first converts it with ToFloat.
			// "ei" and "mei" pick the one- and two-argument ReqEntityObjectInfo overloads.
			Register<string>("ps", ReqProcessTextFormat);
			Register<string>("cr", ReqContextStrRaw);
			Register<string>("cs", ReqContextStr);
			Register<string, string>("csc", ReqContextStrInContext);
			Register<string>("ck", ReqContextKeys);
			Register<string>("ci", ReqContextInfo);
			Register<string, string>("cif", ReqContextInfoFilter);
			Register<string>("oc", ReqClickGameObject);
			Register<string, string, string>("ocxy", ReqClickGameObjectXY);
			Register<string>("oi", ReqGameObjectInfo);
			Register<string, string>("sos", SetGameObjectProperty);
			Register<string, string>("sof", (a,b) => SetGameObjectProperty(a, ToFloat(b)));
			Register<string>("ei", ReqEntityObjectInfo);
			Register<string, string>("mei", ReqEntityObjectInfo);
			Register<string>("dmp", DumpScreen);
			Register<string, string>("mc", MouseClick);
			Register<string>("bs", BaseServerCmd);
			this.Register("testDebug", TestDebug);
			this.Register("uit", ReqUITree);
			this.Register("wd", ReqWaitDialog);
			this.Register("shutdown", ReqQuit);
			this.Register<string>("waitActive", ReqWaitForGameObjectActive);
			this.Register<string>("waitInactive", ReqWaitForGameObjectInactive);
			this.Register<string, string, string>("waitForParameter", ReqWaitForParameterToEqualvalue);
			this.Register<string>("checkContextMenuInfoPanelContents", ReqCheckContextMenuInfoPanelContents);
			this.Register<string, string>("waitForContextChange", ReqWaitForContextPathChanged);
			this.Register<string, string>("waitForContextExpectedValue", ReqWaitForContextExpectedValue);
		}

		/// <summary>
		/// Answers "ReadyDebug", letting a client check that this library is loaded and responding.
		/// </summary>
		void TestDebug()
		{
			ScriptServer.Inst.Wait();
			RespondWith("ReadyDebug");
		}

		/// <summary>
		/// Clears any pending wait so the next UpdateSuspended goes to the base class; the stored
		/// reply string is left as it is.
		/// </summary>
		public override void DropWait()
		{
			mSuspendReason = SuspendReason.None;
		}

		/// <summary>
		/// Returns 0 when the text does not parse, so "sof" with an unreadable value sets the
		/// property to 0. Parsing follows float.TryParse with the current culture.
		/// </summary>
		public static float ToFloat(string s)
		{
			float f = 0f;
			if (float.TryParse(s, out f))
			{
				return f;
			}
			return 0f;
		}

		/// <summary>
		/// Each poll either delivers a queued reply or tests one wait condition. A wait that
		/// succeeds calls RespondWith, which switches the state, so the reply is delivered on the
		/// following poll rather than this one.
		/// </summary>
		public override ScriptUpdateState UpdateSuspended(float dt, ref string serverReturnVariable)
		{
			switch (this.mSuspendReason)
			{
			case SuspendReason.ResumeNextFrame_WithData:
				// Reset before returning so the same reply is not delivered twice.
				mSuspendReason = SuspendReason.None;
				serverReturnVariable = mReturnToServerVariable;
				mReturnToServerVariable = null; // We no longer need that info, since it has been transferred to server var.
				return ScriptUpdateState.ResumeWithString;

			case SuspendReason.WaitForContextValuesUpdate:
				var contextValueUpdate = Context.Root.GetValueOrElse(mWaitValueContextPath, string.Empty);
				// Compares with the caller-supplied initial value, not a snapshot. If the value
				// has already moved away from it, the wait ends on the first poll. With
				// string.Empty as the fallback, an initial value of "" only counts as changed once
				// the lookup yields something else.
				if (mInitialContextValue != contextValueUpdate)
				{
					RespondWith("True");
				}
				return ScriptUpdateState.Running;

			case SuspendReason.WaitForContextValuesExpected:
				var contextValueExpected = Context.Root.GetValueOrElse(mWaitValueContextPath, string.Empty);
				if (contextValueExpected == mExpectedContextValue)
				{
					RespondWith("True");
				}
				return ScriptUpdateState.Running;

			case SuspendReason.WaitForGameObjectActiveChange:
				// If the path no longer resolves, GetGameObjectFromPath itself queues an error
				// reply, which ends the wait on the next poll.
				GameObject go = GetGameObjectFromPath(mTargetGameObjectPath);
				if (go != null)
				{
					if (go.activeInHierarchy == mLookingForActive)
					{
						RespondWith("True");
					}
				}
				return ScriptUpdateState.Running;

			// ObtainCurrentParameterValue may respond with an error first (the path is not
			// found, or the value is no number for an ordered comparison); that answer stands and
			// no comparison is made.
			case SuspendReason.WaitForParameterToEqualValue:
				ObtainCurrentParameterValue();
				// If an error reply was queued, the state is no longer this one; returning here
				// keeps the comparison from queuing "True" over it.
				if (mSuspendReason != SuspendReason.WaitForParameterToEqualValue)
				{
					return ScriptUpdateState.Running;
				}
				// Example: a target of "5" with ">=" is parsed to 5. A current int value of 7
				// becomes "7", is parsed to 7, and 7 >= 5 queues "True".
				switch(this.mCurrentTargetComparison)
				{
				case "==" :
					if (this.mCurrentParameterValue == this.mTargetParameterValue)
					{
						RespondWith("True");
					}
					break;
				case ">" :
					if (this.mCurrentParameterValueParsed > this.mTargetParameterValueParsed)
					{
						RespondWith("True");
					}
					break;
				case ">=" :
					if (this.mCurrentParameterValueParsed >= this.mTargetParameterValueParsed)
					{
						RespondWith("True");
					}
					break;
				case "<" :
					if (this.mCurrentParameterValueParsed < this.mTargetParameterValueParsed)
					{
						RespondWith("True");
					}
					break;
				case "<=" :
					if (this.mCurrentParameterValueParsed <= this.mTargetParameterValueParsed)
					{
						RespondWith("True");
					}
					break;
				default:
					RespondWith("ERR");
					break;
				}
				return ScriptUpdateState.Running;

			default:
				return base.UpdateSuspended(dt, ref serverReturnVariable);
			}
		}

		/// <summary>
		/// Keeps the instance suspended while the screenshot is captured; "OK" is only queued from
		/// the completion call passed to CaptureScreenshot.
		/// </summary>
		void DumpScreen(string name)
		{
			ScriptServer.Inst.Wait();
			mInstance.SuspendExecution();
			Services.Inst.WebService.CaptureScreenshot(name, Call.Make(RespondOK));
		}

		void BaseServerCmd(string cmd)
		{
			ScriptServer.Inst.Wait();
			ScriptServer.Inst.SendBaseDebugCommand(cmd);
			RespondOK();

			// The "OK" reply is queued before a "reset" command quits the application.
			if (cmd == "reset")
			{
				Application.Quit();
			}
		}

		void RespondOK()
		{
			RespondWith("OK");
		}

		/// <summary>
		/// Coordinates that fail to parse become 0, since float.TryParse writes 0 to its output on
		/// failure. The reply comes from ClickDone once the simulated press completes.
		/// </summary>
		void MouseClick(string sx, string sy)
		{
			ScriptServer.Inst.Wait();
			Vector3 mousePoint = Vector3.zero;
			float.TryParse(sx, out mousePoint.x);
			float.TryParse(sy, out mousePoint.y);
			MouseClickAt(mousePoint, Call.Make(ClickDone));
		}

		/// <summary>
		/// Looks up the entity at the given coordinates through EntityRoot.FindAt and dumps it; a
		/// coordinate that fails to parse is taken as 0.
		/// </summary>
		void ReqEntityObjectInfo(string sx, string sy)
		{
			ScriptServer.Inst.Wait();
			Vector3 mousePoint = Vector3.zero;
			float.TryParse(sx, out mousePoint.x);
			float.TryParse(sy, out mousePoint.y);
			var entity = EntityManager.Inst.EntityRoot.FindAt(mousePoint.x, mousePoint.y);
			RespondWithDump(entity);
		}

		void ReqEntityObjectInfo(string path)
		{
			ScriptServer.Inst.Wait();

			// Protects "..." from the dot split by swapping it for "~~~" first. Example:
			// "A...B#2!Comp.pos.x" gives ["A~~~B#2!Comp", "pos.x"], then "A~~~B#2" and "Comp",
			// then entity path "A...B" with index 2 and properties "pos.x".
			var partsAndSub = path.Replace("...", "~~~").Split(new char[] { '.' }, 2);
			var partAndProps = partsAndSub[0].Split(new char[] { '!' }, 2);
			var entityAndIndex = partAndProps[0].Split(new char[] { '#' }, 2);
			string entityPath = entityAndIndex[0].Replace("~~~", "...");
			int entityIndex = -1;
			if (entityAndIndex.Length > 1)
			{
				int.TryParse(entityAndIndex[1], out entityIndex);
			}

			ReqEntityObjectInfo(
				entityPath,
				entityIndex,
				partAndProps.Length > 1 ? partAndProps[1] : null,
				partsAndSub.Length > 1 ? partsAndSub[1] : null
				);
		}

		/// <summary>
		/// Resolves path through FindChildLookUp and, when properties are given, follows them with
		/// FindProperty. The result, null included, goes to RespondWithDump.
		/// </summary>
		void ReqEntityObjectInfo(string path, int child, string comp, string props)
		{
			var ent = EntityManager.Inst.EntityRoot.FindChildLookUp(path);
			object obj = props == null ? ent : FindProperty(ent, props);
			RespondWithDump(obj);
		}

		/// <summary>
		/// Null answers "null object". Strings, numbers, bools and Unity vectors and matrices
		/// answer with their ToString text. Anything else is expanded property by property by
		/// StructureDump.
		/// </summary>
		void RespondWithDump(object obj)
		{
			if (obj == null)
			{
				RespondWith("null object");
			}
			else if (obj is string || obj is int || obj is float || obj is bool || obj is double || obj is float || obj is Vector2 || obj is Vector3 || obj is Vector4 || obj is Matrix4x4)
			{
				RespondWith(obj.ToString());
			}
			else
			{
				StructureDump(obj);
			}
		}

		/// <summary>
		/// Suspends the script before starting the click, so the onDone call, run from the
		/// UICamera.FakePress callback, can queue the reply that resumes it.
		/// </summary>
		void MouseClickAt(Vector3 mousePos, Call onDone)
		{
			mInstance.SuspendExecution();
			InputManager.Inst.SimMouseLeftButtonClick(mousePos);
			UICamera.FakePress(mousePos, ()=>
			{
				onDone.Process();
			});
		}

		/// <summary>
		/// The central answer path. The text reaches the server only on the next UpdateSuspended
		/// poll, and any wait state in effect is replaced.
		/// </summary>
		void RespondWith(string result)
		{
			mReturnToServerVariable = result;
			mSuspendReason = SuspendReason.ResumeNextFrame_WithData;
			mInstance.SuspendExecution();
		}

		/// <summary>
		/// Reads the raw value at path from the root context but expands it against the context at
		/// cpath. A cpath that is not a Context answers "null"; when the lookup falls back, the
		/// text "ERR" is processed instead.
		/// </summary>
		void ReqContextStrInContext(string path, string cpath)
		{
			ScriptServer.Inst.Wait();

			// The "as Context" cast turns any result that is not a Context into null.
			var context = Context.Root.Exists(cpath) as Context;
			if (context == null)
			{
				RespondWith("null");
				return;
			}
			RespondWith(context.Process(Context.Root.GetValueOrElse(path, "ERR")));
		}

		void ReqContextStr(string path)
		{
			ScriptServer.Inst.Wait();
			// Works like "cr", but the looked-up text is then run through Context.Root.Process.
			RespondWith(Context.Root.Process(Context.Root.GetValueOrElse(path, "ERR")));
		}

		void ReqWaitForContextPathChanged(string contextPath, string initialValue)
		{
			ScriptServer.Inst.Wait();

			// Only stores the path and the caller's value and suspends; the comparisons happen in
			// UpdateSuspended.
			mWaitValueContextPath = contextPath;
			mInitialContextValue = initialValue; // The value we want to change

			mSuspendReason = SuspendReason.WaitForContextValuesUpdate;
			mInstance.SuspendExecution();
		}

		void ReqWaitForContextExpectedValue(string contextPath, string expectedValue)
		{
			ScriptServer.Inst.Wait();

			mWaitValueContextPath = contextPath;
			mExpectedContextValue = expectedValue; // The value we expect the context path to eventually resolve into
			// Read once now so an immediate match or an unreadable path can be answered without
			// waiting.
			mInitialContextValue = Context.Root.GetValueOrElse(contextPath, String.Empty);

			//No current Context Value from the given path return an error
			if (String.IsNullOrEmpty(mInitialContextValue))
			{
				RespondWith("ERR");
			}
			//Current Context Value already equal to the expected value so we can respond now with true
			else if (mInitialContextValue == mExpectedContextValue)
			{
				RespondWith("True");
			}
			else
			{
				//Initial check failed continue executing and wait for the context value and given path to equal the expected value
				mSuspendReason = SuspendReason.WaitForContextValuesExpected;
				mInstance.SuspendExecution();
			}
		}

		void ReqWaitForGameObjectActive(string gameObjectPath)
		{
			ScriptServer.Inst.Wait();
			// Both wrappers set the wanted state before the shared helper checks the path, because
			// the poll compares activeInHierarchy with mLookingForActive.
			mLookingForActive = true;
			WaitForGameObjectActiveStateChange(gameObjectPath);
		}

		void ReqWaitForGameObjectInactive(string gameObjectPath)
		{
			ScriptServer.Inst.Wait();
			mLookingForActive = false;
			WaitForGameObjectActiveStateChange(gameObjectPath);
		}

		void WaitForGameObjectActiveStateChange(string gameObjectPath)
		{
			// Adding a property step makes FindByPathTop pass "activeInHierarchy" to the
			// continuation, and GetGameObjectFromPath treats a non-null value as proof that the
			// path ended on a GameObject. Example: "UI Root/Panel" becomes "UI
			// Root/Panel.activeInHierarchy".
			gameObjectPath += ".activeInHierarchy";
			mTargetGameObjectPath = gameObjectPath;

			// When this returns null, the lookup has already queued "null path", "null component"
			// or "ERR". The "ERR" below overwrites it, so the caller sees "ERR".
			GameObject go = GetGameObjectFromPath(gameObjectPath); 
			if (go != null)
			{
				mSuspendReason = SuspendReason.WaitForGameObjectActiveChange;
				mInstance.SuspendExecution();
			}
			else
			{
				RespondWith("ERR");
			}
		}

		/// <summary>
		/// Runs the lookup synchronously through FindByPathTop's continuation and captures the
		/// result in a local. Any failure queues an error and leaves the result null.
		/// </summary>
		GameObject GetGameObjectFromPath(string path)
		{
			GameObject foundGameObject = null;
			FindByPathTop(path, (gameObject, property) =>
			{					
				var retValue = FindProperty(gameObject, property);
				if (retValue != null)
				{
					// A non-null property on something that is not a GameObject, such as a
					// component selected with "!", still counts as a failure.
					foundGameObject = gameObject as GameObject;
				
					if (foundGameObject == null)
					{
						RespondWith("ERR");
					}
				}
				else
				{
					//GameObject not found so set ERR
					RespondWith("ERR");
				}
			});
			
			return foundGameObject;
		}

		void ReqWaitForParameterToEqualvalue(string path, string expectedValue, string comparison)
		{
			ScriptServer.Inst.Wait();
			
			// The wait state is set first. If the target is not a number for an ordered
			// comparison, RespondWith replaces the state with a queued "ERR", and the suspension
			// that follows only delivers that error. Example: "abc" with "==" is accepted and
			// compared as text, while "abc" with ">" answers "ERR".
			mSuspendReason = SuspendReason.WaitForParameterToEqualValue;
			mWaitForExpectedValuePath = path;

			if (!float.TryParse(expectedValue, out mTargetParameterValueParsed) && comparison != "==")
			{
				RespondWith("ERR");
			}

			mTargetParameterValue = expectedValue;
			mCurrentTargetComparison = comparison;
			mInstance.SuspendExecution();
		}
		
		/// <summary>
		/// Resolves the path on every poll and passes the value found, or null, to
		/// RespondWithCurrentParameterValue. A path that does not resolve queues "null path" or
		/// "null component" instead.
		/// </summary>
		void ObtainCurrentParameterValue()
		{
			FindByPathTop(mWaitForExpectedValuePath, SearchPropertyThen(RespondWithCurrentParameterValue));
		}

		void RespondWithCurrentParameterValue(object parameterValue)
		{
			if (parameterValue == null)
			{
				RespondWith("ERR");
				return;
			}

			// ToString makes any property type comparable as text for "=="; for example, a bool
			// gives "True".
			mCurrentParameterValue = parameterValue.ToString();
			if (!float.TryParse(mCurrentParameterValue, out mCurrentParameterValueParsed) && mCurrentTargetComparison != "==")
			{
				RespondWith("ERR");
			}
		}

		/// <summary>
		/// Only the first ':' splits, so the second part may itself contain colons; with no ':' the
		/// second argument is empty.
		/// </summary>
		void ReqProcessTextFormat(string str)
		{
			ScriptServer.Inst.Wait();
			//Format for this request. [loc-key for required variable]:GameData.1.fun_and_learn.1.text

			string[] pair = str.Split(new char[] { ':' }, 2);

			//Returns the string in the format [replace with this text in the above example]:player name
			string formattedString = StringUtil.ProcessTextFormat(pair[0], pair.Length > 1 ? pair[1] : string.Empty);
			RespondWith(formattedString);
		}

		void ReqContextStrRaw(string path)
		{
			ScriptServer.Inst.Wait();
			// Answers the looked-up text as stored, without processing, or the fallback "ERR".
			RespondWith(Context.Root.GetValueOrElse(path, "ERR"));
		}

		void ReqContextKeys(string path)
		{
			ScriptServer.Inst.Wait();
			// A path that does not name a Context answers "null"; otherwise the answer lists one
			// key per line between an opening and a closing brace.
			var context = Context.Root.Exists(path) as Context;
			if (context == null)
			{
				RespondWith("null");
				return;
			}
			StringBuilder builder = StringUtil.EmptyStringBuilder.Append("{\n");
			foreach (var key in context.Keys)
			{
				builder.Append(key).Append('\n');
			}
			builder.Append("}");
			RespondWith(builder.ToString());
		}

		void ReqContextInfo(string path)
		{
			ScriptServer.Inst.Wait();
			var context = Context.Root.Exists(path) as Context;
			if (context == null)
			{
				RespondWith("null");
				return;
			}	
			// Answers the context's debug text with tabs widened to three spaces. The "cif"
			// variant below passes its second argument as the filter, where this one passes null.
			RespondWith(context.GetDebugString(new StringBuilder(), "\t", string.Empty, null).Replace("\t","   ").ToString());
		}

		void ReqContextInfoFilter(string path, string f)
		{
			ScriptServer.Inst.Wait();
			var context = Context.Root.Exists(path) as Context;
			if (context == null)
			{
				RespondWith("null");
				return;
			}	
			RespondWith(context.GetDebugString(new StringBuilder(), "\t", string.Empty, f).Replace("\t","   ").ToString());
		}

		/// <summary>
		/// Fixes the first argument of a delegate. Nesting the two forms turns the three-argument
		/// ClickGameObjectAt into the one-argument continuation that SearchPropertyThen expects.
		/// </summary>
		static System.Action<B,C> MakePartial<A,B,C>(System.Action<A,B,C> func, A a)
		{
			return (b,c) => func(a,b,c);
		}
		static System.Action<B> MakePartial<A,B>(System.Action<A,B> func, A a)
		{
			return (b) => func(a,b);
		}

		System.Action<object> MakeClickGameObjectAt(float x, float y)
		{
			// Example: MakeClickGameObjectAt(10, -5) yields obj => ClickGameObjectAt(10, -5, obj).
			return MakePartial<float, object>(MakePartial<float, float, object>(ClickGameObjectAt, x), y);
		}

		void ReqClickGameObject(string path)
		{
			ScriptServer.Inst.Wait();

			// Clicks the centre of the object found at path, since a (0, 0) offset selects
			// GetObjectCentre in ClickGameObjectAt.
			FindByPathTop(path, SearchPropertyThen(MakeClickGameObjectAt(0f,0f)));
		}

		void ReqClickGameObjectXY(string path, string sx, string sy)
		{
			float x = 0f;
			float y = 0f;
			// Offsets that fail to parse become 0, so two unreadable offsets click the centre, as
			// "oc" does.
			float.TryParse(sx, out x);
			float.TryParse(sy, out y);
			ScriptServer.Inst.Wait();

			FindByPathTop(path, SearchPropertyThen(MakeClickGameObjectAt(x,y)));
		}

		void ClickGameObjectAt(float x, float y, object obj)
		{
			if (obj == null)
			{
				RespondWith("null");
			}
			else if (obj is GameObject)
			{
				// x and y should be considered to be an offset to the object position.
				Vector3 clickPos;

				// Exactly (0, 0) means the widget centre. Any other offset is added in screen
				// pixels to the projected transform position; for example, x=10, y=-5 clicks 10 to
				// the right of and 5 below that point.
				if (x == 0 && y == 0)
				{
					clickPos = GetObjectCentre(obj as GameObject);
				}
				else
				{
					clickPos = GetObjectPosition(obj as GameObject);				
					clickPos.y += y;
					clickPos.x += x;
				}

				MouseClickAt(clickPos, Call.Make(ClickDone));
			}
			else
			{
				// A component picked with "!", or a property value, gets the answer "not
				// GameObject" and is not clicked.
				RespondWith("not GameObject");
			}
		}

		void ClickDone()
		{
			RespondWith("OK");
		}

		/// <summary>
		/// Walks the dotted path by public property names: each step but the last reads the
		/// property value and recurses into it, and the last step assigns val. Any null object,
		/// missing name or null path returns false, which SetGameObjectProperty answers as "ERR".
		/// Example: "transform.localScale" reads transform, then sets localScale on it.
		/// </summary>
		bool SetProperty(object obj, string dotted, object val)
		{
			if (obj == null)
			{
				return false;
			}
			if (dotted == null)
			{
				return false;
			}
			var path = dotted.Split(new char[] { '.' }, 2);
			var t = obj.GetType();
			if (t == null)
			{
				return false;
			}
			var pi = t.GetProperty(path[0]);
			if (pi == null)
			{
				return false;
			}
			if (path.Length == 1)
			{
				pi.SetValue(obj, val, null);
				return true;
			}
			else
			{
				var o = pi.GetValue(obj, null);
				return SetProperty(o, path[1], val);
			}
		}

		/// <summary>
		/// Follows dotted public property names one step at a time, returning null as soon as an
		/// object or name is missing. Fields are not followed, since only GetProperty is used.
		/// Example: "transform.position" returns the position, while "transform.position.x" returns
		/// null because x of a Vector3 is a field.
		/// </summary>
		object FindProperty(object obj, string dotted)
		{
			if (obj == null)
			{
				return null;
			}
			if (dotted == null)
			{
				return null;
			}
			var path = dotted.Split(new char[] { '.' }, 2);
			var t = obj.GetType();
			if (t == null)
			{
				return null;
			}
			var pi = t.GetProperty(path[0]);
			if (pi == null)
			{
				return null;
			}
			var o = pi.GetValue(obj, null);
			if (path.Length == 1)
			{
				return o;
			}
			else
			{
				return FindProperty(o, path[1]);
			}
		}

		Component FindComponent(GameObject go, string cn)
		{
			return go.GetComponent(cn);
		}

		void ReqQuit()
		{
			Application.Quit();
		}

		void ReqWaitDialog()
		{
			// Subscribes to UIManager's OnDialogTagLoaded and stays suspended until a dialog tag
			// arrives, which becomes the answer. The unsubscribe is also handed to
			// ScriptServer.Inst.Wait as a call.
			ScriptServer.Inst.Wait(Call.Make(Inst_OnDialogTagLoaded_Done));
			UIManager.Inst.OnDialogTagLoaded += Inst_OnDialogTagLoaded;
			mInstance.SuspendExecution();
		}

		void Inst_OnDialogTagLoaded_Done()
		{
			UIManager.Inst.OnDialogTagLoaded -= Inst_OnDialogTagLoaded;
		}

		void Inst_OnDialogTagLoaded(string tag)
		{
			// Unsubscribes before answering, so one request answers only the first tag.
			Inst_OnDialogTagLoaded_Done();
			RespondWith(tag);
		}

		/// <summary>
		/// Writes the hierarchy under the first UIRoot as nested bracket lists of quoted child
		/// names. Example: a root child A with a child B gives the lines {, tab "UI Root" : [, tab
		/// "A" : [, two tabs "B" : [, two tabs ], tab ], ], }.
		/// </summary>
		void ReqUITree()
		{
			ScriptServer.Inst.Wait();

			Transform root = UIRoot.list[0].transform;
			var builder = new StringBuilder();
			builder.Append("{\n");
			builder.Append("\t").Append("\"").Append("UI Root").Append("\" : ");
			ReqUITreeChildren(1, root, builder);
			builder.Append("\n}");
			RespondWith(builder.ToString());
		}

		/// <summary>
		/// Each child goes on its own line after depth tabs, separated by ",\n", and its own list
		/// follows it. The closing bracket gets depth-1 tabs, so the top list closes at column
		/// zero.
		/// </summary>
		void ReqUITreeChildren(int depth, Transform obj, StringBuilder builder)
		{
			builder.Append("[");
			string sep = "\n";
			for (int i = 0, imax = obj.childCount; i < imax; ++i)
			{
				Transform t = obj.GetChild(i);
				if(t != null)
				{
					builder.Append(sep);
					sep = ",\n";
					string name = GetChildName(t);
					for (int j = 0; j < depth; ++j)
					{
						builder.Append("\t");
					}
					builder.Append("\"").Append(name).Append("\" : ");
					ReqUITreeChildren(depth+1, t, builder);
				}
			}
			builder.Append("\n");
			for (int j = 0; j < depth-1; ++j)
			{
				builder.Append("\t");
			}
			builder.Append("]");
		}

		Vector3 GetObjectPosition(GameObject obj)
		{
			// Projects the transform position to screen coordinates through
			// UICamera.currentCamera; offset clicks use it as their base.
			return UICamera.currentCamera.WorldToScreenPoint(obj.transform.position);
		}

		/// <summary>
		/// Uses the centre of the axis-aligned box around the widget's world corners; for example,
		/// corners (0,0), (0,2), (4,2), (4,0) give (2,1). Without a UIWidget the transform position
		/// is used. The point is then projected to the screen.
		/// </summary>
		Vector3 GetObjectCentre(GameObject obj)
		{
			Vector3 pos = obj.transform.position;
			UIWidget widget = obj.GetComponent<UIWidget>();
			if (widget != null)
			{
				Vector3[] wc = widget.worldCorners;
				float minx = wc[0].x;
				float maxx = wc[0].x;
				float miny = wc[0].y;
				float maxy = wc[0].y;
				float minz = wc[0].z;
				float maxz = wc[0].z;

				for (int i = 1; i < wc.Length; ++i)
				{
					float x = wc[i].x;
					float y = wc[i].y;
					float z = wc[i].z;
					// The else-if is enough because min and max start at the first corner, so one
					// value cannot be both below the minimum and above the maximum.
					if (x < minx) { minx = x; } else if (x > maxx) { maxx = x; }
					if (y < miny) { miny = y; } else if (y > maxy) { maxy = y; }
					if (z < minz) { minz = z; } else if (z > maxz) { maxz = z; }
				}

				pos = new Vector3((minx+maxx)/2f, (miny+maxy)/2f, (minz+maxz)/2f);
			}
			return UICamera.currentCamera.WorldToScreenPoint(pos);
		}

		/// <summary>
		/// Applies the property part of a path, if any, before handing the result on, so a null
		/// from FindProperty reaches onFound as null.
		/// </summary>
		void SearchProperty(System.Action<object> onFound, object obj, string props)
		{
			if (props != null)
			{
				obj = FindProperty(obj, props);
			}
			onFound(obj);
		}

		/// <summary>
		/// Adapts a one-argument handler to the (object, props) continuation that FindByPathTop
		/// calls.
		/// </summary>
		System.Action<object,string> SearchPropertyThen(System.Action<object> func)
		{
			return (a,b) => SearchProperty(func,a,b);
		}

		/// <summary>
		/// Parses "path!Component.props": "/.../" becomes the recursive '~' step, the first '.'
		/// splits off properties, and the first '!' names a component fetched with GetComponent.
		/// Example: "UI Root/Panel/.../Ok!UIButton.isEnabled" becomes "UI
		/// Root/Panel~Ok!UIButton.isEnabled", giving path "UI Root/Panel~Ok", component "UIButton"
		/// and props "isEnabled". Failures answer "null path" or "null component" and skip cont.
		/// </summary>
		void FindByPathTop(string path, System.Action<object,string> cont)
		{
			var pathAndProps = path.Replace("/.../","~").Split(new char[]{'.'}, 2);
			var pathAndComponent = pathAndProps[0].Split(new char[]{'!'},2);
			var t = FindByPathFirst(pathAndComponent[0]);
			if (t == null)
			{
				RespondWith("null path");
				return;
			}
			var go = t.gameObject;
			object o = go;
			if (pathAndComponent.Length > 1)
			{
				o = go.GetComponent(pathAndComponent[1]);
				if (o == null)
				{
					RespondWith("null component");
					return;
				}
			}
			cont(o, pathAndProps.Length > 1 ? pathAndProps[1] : null);
		}

		Transform FindByPathFirst(string path)
		{
			// a path is a list of steps where each step starts with one of '/', '#' or '~'.
			// anything before the first step is skipped; the search starts at the first UI root.
			// / steps are simple names and the object at that step must be an immediate child of the object at the previous step.
			// # steps are integers and the object at that step must be the nth child of the object at the previous step.
			// ~ steps are simple names and the object at that step must be a descendant of the object at the previous step,
			//     such that there must exist a sequence of immediate children (possibly empty) leading to that object.
			int slashi = path.IndexOfAny(new char[] {'/','#','~'});
			// The first step marker must exist. If there is none, the path finds nothing.
			if (slashi < 0)
			{
				return null;
			}
			// The text before the first marker, such as "UI Root" in "UI Root/Panel", is dropped,
			// and the search starts at UIRoot.list[0].
			string step = path.Substring(slashi);
			var root = UIRoot.list[0].transform;
			return FindByPathNext(root, step);
		}

		/// <summary>
		/// Consumes one step per call: the text after the marker runs up to the next marker, and
		/// the rest is passed on. Example: "/Panel~Ok" gives kind '/', step "Panel" and remainder
		/// "~Ok". The last step has a null remainder, which returns the object reached.
		/// </summary>
		Transform FindByPathNext(Transform curr, string remainingPath)
		{
			if (curr == null)
			{
				return null;
			}
			if (remainingPath == null)
			{
				return curr;
			}
			// remainingPath is never empty here, since it always starts at a marker found by
			// IndexOfAny.
			char stepKind = remainingPath[0];
			string stepAndMore = remainingPath.Substring(1);
			int divi = stepAndMore.IndexOfAny(new char[] {'/','#','~'});
			string step = null;
			string remainder = null;
			if (divi == -1)
			{
				step = stepAndMore;
			}
			else
			{
				step = stepAndMore.Substring(0,divi);
				remainder = stepAndMore.Substring(divi);
			}
			if (stepKind == '/')
			{
				return FindImmediateChild(curr, step, remainder);
			}
			if (stepKind == '#')
			{
				return FindNthChild(curr, step, remainder);
			}
			if (stepKind == '~')
			{
				return FindRecursiveChild(curr, step, remainder);
			}
			return curr;
		}

		/// <summary>
		/// Matches GetChildName of each child case-insensitively and takes the first match in child
		/// order. With no match, null is passed on, which ends the search with null.
		/// </summary>
		Transform FindImmediateChild(Transform curr, string c, string remainingPath)
		{
			if (curr == null)
			{
				return curr;
			}
			Transform chosen = null;

			for (int i = 0, imax = curr.childCount; i < imax; ++i)
			{
				Transform t = curr.GetChild(i);
				if(t != null)
				{
					string name = GetChildName(t);
					if (name.Equals(c, System.StringComparison.OrdinalIgnoreCase))
					{
						chosen = t;
						break;
					}
				}
			}
			return FindByPathNext(chosen, remainingPath);
		}

		/// <summary>
		/// Delegates to FindChildRecursive, so the first match in depth-first order wins, even if a
		/// shallower object with the same name comes later.
		/// </summary>
		Transform FindRecursiveChild(Transform curr, string c, string remainingPath)
		{
			if (curr == null)
			{
				return curr;
			}

			curr = FindChildRecursive(curr, c);
			return FindByPathNext(curr, remainingPath);
		}

		/// <summary>
		/// The index is zero-based, and an out-of-range index yields null. int.TryParse writes 0 on
		/// failure, so a step that is not a number picks the first child when there is one.
		/// </summary>
		Transform FindNthChild(Transform curr, string n, string remainingPath)
		{
			if (curr == null)
			{
				return curr;
			}

			int nth = -1;
			int.TryParse(n, out nth);
			int childCount = curr.childCount;
			if (nth >= 0 && nth < childCount)
			{
				curr = curr.GetChild(nth);
			}
			else
			{
				return null;
			}

			return FindByPathNext(curr, remainingPath);
		}

		/// <summary>
		/// The continuation runs only when the path resolves. A failed SetProperty, including a
		/// path with no property part, answers "ERR".
		/// </summary>
		void SetGameObjectProperty(string path, object val)
		{
			ScriptServer.Inst.Wait();

			FindByPathTop(path,(o, p) =>
			{
				if(SetProperty(o, p, val))
				{
					RespondOK();
				}
				else
				{
					RespondWith("ERR");
				}
			});
		}

		void ReqGameObjectInfo(string path)
		{
			ScriptServer.Inst.Wait();

			// Dumps whatever the path ends on: the game object, the "!" component, or the property
			// value.
			FindByPathTop(path, SearchPropertyThen(RespondWithDump));
		}

		void StructureDump(object o)
		{
			// A null object throws here, so callers must pass non-null; RespondWithDump checks for
			// null first.
			Type t = o.GetType();
			if (t == null)
			{
				RespondWith("null type");
				return;
			}
			// Properties named in the list below are never read. The rest are read only when they
			// have a public getter with no parameters, and null values are left out.
			PropertyInfo[] pis = t.GetProperties();
			var builder = new StringBuilder();
			var sep = "\n";
			builder.Append("{");
			foreach (var pi in pis)
			{
				var name = pi.Name;
				if (
					name != "rigidbody" &&
					name != "rigidbody2D" &&
					name != "camera" &&
					name != "light" &&
					name != "animation" &&
					name != "constantForce" &&
					name != "renderer" &&
					name != "audio" &&
					name != "guiText" &&
					name != "networkView" &&
					name != "guiElement" &&
					name != "guiTexture" &&
					name != "collider" &&
					name != "collider2D" &&
					name != "hingeJoint" &&
					name != "particleEmitter" &&
					name != "particleSystem"
				)
				{
					MethodInfo getm = pi.GetGetMethod();
					var val = pi.CanRead && getm != null && getm.GetParameters().Length == 0 ? pi.GetValue(o, null) : null;
					if (val != null)
					{
						builder.Append(sep);
						sep = ",\n";
						builder.Append("\t").Append("\"").Append(pi.Name).Append("\" : ");
						// int, float and bool are written bare, and everything else is quoted via
						// its text; for example, "enabled" : True and "name" : "Panel". An object
						// with no readable values gives "{" and "}" on two lines.
						if (val is int || val is float || val is bool)
						{
							builder.Append(val.ToString());
						}
						else
						{
							builder.Append("\"").Append(val).Append("\"");
						}
					}
				}
			}
			builder.Append("\n}");
			RespondWith(builder.ToString());
		}

		/// <summary>
		/// Normalises names for matching: dots become underscores, a trailing "(Clone)" and one
		/// leading '/' are removed, and a null name becomes empty. Example: "Item.1(Clone)" becomes
		/// "Item_1".
		/// </summary>
		string GetChildName(Transform c)
		{
			string name = ComponentExtentions.GetNonEditorName(c);
			if (name != null)
			{
				name = name.Replace(".","_");
				if (name.EndsWith("(Clone)"))
				{
					name = name.Substring(0, Mathf.Max(name.Length-7, 0));
				}
				if (name.StartsWith("/"))
				{
					name = name.Substring(1);
				}
			}
			else
			{
				name = string.Empty;
			}
			return name;
		}

		/// <summary>
		/// Checks each child before its own subtree, and that subtree before the next sibling, so a
		/// match deep under an earlier child beats a direct child listed later. The comparison
		/// ignores case.
		/// </summary>
		Transform FindChildRecursive(Transform obj, string targetName)
		{
			if (targetName == null)
			{
				return null;
			}
			for (int i = 0, imax = obj.childCount; i < imax; ++i)
			{
				Transform t = obj.GetChild(i);
				if(t != null)
				{
					string name = GetChildName(t);
					if (targetName.Equals(name, System.StringComparison.OrdinalIgnoreCase))
					{
						return t;
					}
					Transform res = FindChildRecursive(t, targetName);
					if (res != null)
					{
						return res;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Compares the exact, case-sensitive text of each visible label in the context menu info
		/// panel. It answers "True" on the first match or "False" when none matches.
		/// </summary>
		void ReqCheckContextMenuInfoPanelContents(string targetString)
		{
			bool matchFound = false;
			ScriptServer.Inst.Wait();

			List<UILabel> labelList = RootView.Inst.ContextMenu.GetContextMenuInfoPanel().GetAllVisibleItemLabels();

			for (int i = 0; i < labelList.Count; ++i)
			{
				if (labelList[i].text == targetString)
				{
					matchFound = true;
					break;
				}
			}
			
			string result = matchFound ? "True" : "False";
			RespondWith(result);
		}
	}
}
