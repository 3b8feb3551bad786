using Lib.Core.Utils;
using Lib.Engine.GameData;

namespace Game.Controllers.Fleet
{
	/// <summary>
	/// The base's fleets, reached through FleetManager.Inst.
	/// </summary>
	public class FleetManager : Singleton<FleetManager>
	{
		/// <summary>
		/// The fleet with this id in the base (/instances.base.&lt;id&gt;); null when the base has
		/// none.
		/// </summary>
		public ProxyFleet GetFleetFromBaseId(string id)
		{
			Context fleet = string.IsNullOrEmpty(id) ? null : Context.Root.Exists("/instances.base." + id) as Context;
			return fleet == null ? null : new ProxyFleet(fleet);
		}
	}
}
