namespace Game.Entity.Area
{
	/// <summary>
	/// The view of a planet.
	/// </summary>
	public class PlanetView : CommonView
	{
	}
}
