namespace Game.Entity.Area
{
	/// <summary>
	/// The view of a sector.
	/// </summary>
	public class SectorView : CommonView
	{
	}
}
