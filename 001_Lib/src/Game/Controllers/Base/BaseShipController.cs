using Game.Entity;

namespace Game.Controllers.Base
{
	/// <summary>
	/// A ship of the base. In the ship factory a hull is edited through an EditHullController the
	/// server makes on EditNewHull (a new ship of the hull) or RefitHull (a ship refitted).
	/// </summary>
	public class BaseShipController : BaseObjectController
	{
		/// <summary>
		/// Asks the ship factory module for a new ship of the hull.
		/// </summary>
		public void EditNewHull(string shipFactoryId, string hullId)
		{
			if (RootView.Inst.BaseComms != null)
			{
				RootView.Inst.BaseComms.EditNewHull(shipFactoryId, hullId);
			}
		}

		/// <summary>
		/// Asks the ship factory module to refit the ship.
		/// </summary>
		public void RefitHull(string shipFactoryId, string shipId)
		{
			if (RootView.Inst.BaseComms != null)
			{
				RootView.Inst.BaseComms.RefitHull(shipFactoryId, shipId);
			}
		}

		/// <summary>
		/// Equips the component (its type id, or "EmptyHullComponent" to empty the slot) in the
		/// slot of the hull being edited.
		/// </summary>
		public void EquipToHull(string editId, string slotId, string componentId)
		{
			if (RootView.Inst.BaseComms != null)
			{
				RootView.Inst.BaseComms.EquipToHull(editId, slotId, componentId);
			}
		}
	}
}
