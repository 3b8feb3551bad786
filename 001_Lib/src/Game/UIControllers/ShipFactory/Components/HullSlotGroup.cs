using System;
using Game.Controllers.Base;
using Game.UIControllers.Common.TBar;

namespace Game.UIControllers.ShipFactory.Components
{
	/// <summary>
	/// The slots of a hull (its Controller) in the ship factory. Equips go to the server through
	/// the hull's edit instance, the EditHullController the server makes when the hull is chosen.
	/// </summary>
	public class HullSlotGroup : DynamicSlotGroup
	{
		/// <summary>
		/// Raised when the server refuses an equip (DenyEquip).
		/// </summary>
		public static event Action OnEquipItemDenied;

		public EditHullController EditInstanceController { get; set; }

		/// <summary>
		/// The ship the equips are sent through: the edit instance once the server has made it;
		/// null before, and then no equip is sent.
		/// </summary>
		public BaseShipController ShipController
		{
			get { return EditInstanceController; }
		}

		/// <summary>
		/// The server refused the last equip (the server line "evt,&lt;editId&gt;,eqd").
		/// </summary>
		public static void DenyEquip()
		{
			if (OnEquipItemDenied != null)
			{
				OnEquipItemDenied();
			}
		}
	}
}
