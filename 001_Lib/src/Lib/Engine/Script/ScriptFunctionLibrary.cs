using System;
using System.Globalization;

namespace Lib.Engine.Script
{
	/// <summary>
	/// A set of script commands. Init binds the library to its instance and registers its
	/// commands there by name; the instance calls them with the command's arguments, read from
	/// text to the types they were registered with.
	/// </summary>
	public abstract class ScriptFunctionLibrary
	{
		protected ScriptInstance mInstance;

		public abstract string Name { get; }

		public virtual void Init(ScriptInstance instance)
		{
			mInstance = instance;
		}

		/// <summary>
		/// Polled each frame while the instance is suspended; a library that has nothing to
		/// resume it with says Running.
		/// </summary>
		public virtual ScriptUpdateState UpdateSuspended(float dt, ref string serverReturnVariable)
		{
			return ScriptUpdateState.Running;
		}

		/// <summary>
		/// The wait ended unanswered: forget what the instance was suspended for.
		/// </summary>
		public virtual void DropWait()
		{
		}

		protected void Register(string name, Action function)
		{
			mInstance.Register(name, 0, args => function());
		}

		protected void Register<A>(string name, Action<A> function)
		{
			mInstance.Register(name, 1, args => function(Arg<A>(args[0])));
		}

		protected void Register<A, B>(string name, Action<A, B> function)
		{
			mInstance.Register(name, 2, args => function(Arg<A>(args[0]), Arg<B>(args[1])));
		}

		protected void Register<A, B, C>(string name, Action<A, B, C> function)
		{
			mInstance.Register(name, 3, args => function(Arg<A>(args[0]), Arg<B>(args[1]), Arg<C>(args[2])));
		}

		private static T Arg<T>(string text)
		{
			return (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
		}
	}
}
