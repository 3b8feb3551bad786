using Game.UIControllers.TBar.Components;

namespace Game.UIControllers.ShipFactory.Components
{
	/// <summary>
	/// A slot of a hull, known to the server by its id.
	/// </summary>
	public class HullSlot : ItemSlot
	{
		/// <summary>
		/// The slot's key in the hull's "slots"; the slot's object is named after it.
		/// </summary>
		public string SlotId
		{
			get { return name; }
		}
	}
}
