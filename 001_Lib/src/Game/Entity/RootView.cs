using Lib.Core.Utils;

namespace Game.Entity
{
	/// <summary>
	/// The root of the client's views, reached through RootView.Inst: the screens get the comms,
	/// controllers and view switches through it.
	/// </summary>
	public class RootView : Singleton<RootView>
	{
	}
}
