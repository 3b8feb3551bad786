using Lib.Engine.GameData;

namespace Game.Controllers.Fleet
{
	/// <summary>
	/// A fleet of the base as the screens see it: its game data node.
	/// </summary>
	public class ProxyFleet
	{
		private readonly Context mCurrentContext;

		public ProxyFleet(Context context)
		{
			mCurrentContext = context;
		}

		public Context CurrentContext
		{
			get { return mCurrentContext; }
		}
	}
}
