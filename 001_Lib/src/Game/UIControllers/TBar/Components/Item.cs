using Game.Controllers.Base;
using Lib.Core.Process;
using Lib.Engine.Components;
using UnityEngine;

namespace Game.UIControllers.TBar.Components
{
	/// <summary>
	/// An item the player equips: a row of an item list, or the item a slot holds. It stands for
	/// the game data at its context path (an "/objects" type) or for its controller. The events
	/// are static, so the panels hear every item.
	/// </summary>
	public class Item : MonoBehaviour
	{
		/// <summary>
		/// Raised on a click on an enabled item, with the slot holding it (null for a list row).
		/// </summary>
		public static event Delegate<Item, ItemSlot> OnItemClicked;

		/// <summary>
		/// Raised when an item has been put in a slot; the manager of the slot's group makes it the
		/// slot's item (ItemSlot.Occupied).
		/// </summary>
		public static event Delegate<Item, ItemSlot> OnItemDroppedOnSlot;

		/// <summary>
		/// Raised when a slot's item is taken out; with the flag set the item is to be destroyed.
		/// </summary>
		public static event Delegate<Item, ItemSlot, bool> OnItemPickedUpFromSlot;

		/// <summary>
		/// Raised while an item is dragged (NGUI's drag message).
		/// </summary>
		public static event Delegate<Item> OnItemDragging;

		/// <summary>
		/// The item's node: "objects.laser001" for a list row, "/objects.laser001" for an item made
		/// for a slot.
		/// </summary>
		public ContextPathComponent mContextPath;

		/// <summary>
		/// The controller the item stands for; null for an item made from a context path.
		/// </summary>
		public BaseObjectController Controller { get; set; }

		/// <summary>
		/// The category of the item's list (see TBarHelper.CategoryOf).
		/// </summary>
		public string CurrentCategory { get; set; }

		/// <summary>
		/// Whether the slot takes this item; any slot takes a plain item.
		/// </summary>
		public virtual bool SlotCheck(ItemSlot slot)
		{
			return true;
		}

		internal static void DropOnSlot(Item it, ItemSlot slot)
		{
			if (OnItemDroppedOnSlot != null)
			{
				OnItemDroppedOnSlot(it, slot);
			}
		}

		internal static void PickUpFromSlot(Item it, ItemSlot slot, bool dropOnPickup)
		{
			if (OnItemPickedUpFromSlot != null)
			{
				OnItemPickedUpFromSlot(it, slot, dropOnPickup);
			}
		}

		protected void OnClick()
		{
			if (enabled && OnItemClicked != null)
			{
				ItemSlot slot = transform.parent != null ? transform.parent.GetComponent<ItemSlot>() : null;
				OnItemClicked(this, slot);
			}
		}

		protected void OnDrag(Vector2 delta)
		{
			if (enabled && OnItemDragging != null)
			{
				OnItemDragging(this);
			}
		}
	}
}
