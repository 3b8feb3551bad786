using Game.UIControllers.ShipFactory.Components;
using Game.UIControllers.TBar.Components;
using Lib.Engine.GameData;
using UnityEngine;

namespace Game.UIControllers.Common.TBar
{
	/// <summary>
	/// A slot group made from its controller's data: a slot per entry of its "slots", e.g.
	/// {"w1":{"type":"Weapon","item":"laser001"},"a1":{"type":"Armor"}}, each from the slot
	/// template (an inactive slot in the same prefab) and named after its key, holding the item
	/// its "item" names. Made again for each Init.
	/// </summary>
	public class DynamicSlotGroup : SlotGroup
	{
		private const string SLOTS = "slots";

		[SerializeField]
		private ItemSlot mSlotTemplate;

		/// <summary>
		/// The items the slots hold at Init.
		/// </summary>
		[SerializeField]
		private GameObject mItemPrefab;

		[SerializeField]
		private float mSlotSpacing = 100f;

		public override void Init(ItemScrollerManager itemScroller, int depth)
		{
			Init(itemScroller, mItemPrefab, depth);
		}

		public void Init(ItemScrollerManager itemScroller, GameObject itemPrefab, int depth)
		{
			foreach (ItemSlot old in mSlots)
			{
				NGUITools.Destroy(old.gameObject);
			}
			mSlots.Clear();

			Context slots = Controller.CurrentContext.Exists(SLOTS) as Context;
			if (slots == null)
			{
				return;
			}
			foreach (string slotId in slots.Keys)
			{
				ItemSlot slot = NGUITools.AddChild(gameObject, mSlotTemplate.gameObject).GetComponent<ItemSlot>();
				slot.name = slotId;
				slot.Type = TBarHelper.SlotTypeFromString(slots.GetValueOrElse(slotId + ".type", string.Empty));
				slot.transform.localPosition = mSlotTemplate.transform.localPosition + new Vector3(mSlots.Count * mSlotSpacing, 0f, 0f);
				NGUITools.SetActive(slot.gameObject, true);
				mSlots.Add(slot);

				string typeId = slots.GetValueOrElse(slotId + ".item", string.Empty);
				if (typeId.Length > 0)
				{
					Item it = itemScroller.AddItemAndReturn("/objects." + typeId, itemPrefab, Vector3.zero, false);
					NGUITools.AdjustDepth(it.gameObject, depth);
					slot.Hold(it);
					slot.Occupied = it;
				}
			}
		}
	}
}
