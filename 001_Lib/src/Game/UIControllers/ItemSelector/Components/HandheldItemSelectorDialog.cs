using System.Collections.Generic;
using Game.Entity;
using Game.UIControllers.Common.SingleI.HandheldSingleIBar;
using Game.UIControllers.ShipFactory.Components;
using Game.UIControllers.TBar.Components;
using Lib.Core.Process;
using Lib.Engine.GameData;
using UnityEngine;

namespace Game.UIControllers.ItemSelector.Components
{
	/// <summary>
	/// Lists the item types that fit a slot type (their "slotType"), of the ship's equipment or of
	/// the modules' components. A click on one selects it: the screen that opened the selector
	/// hears the same click (Item.OnItemClicked) and equips it. In inventory mode (no equip on
	/// select) the items are only shown, and take no clicks.
	/// </summary>
	public class HandheldItemSelectorDialog : DialogController
	{
		[SerializeField]
		private ItemScrollerManager mItemScroller;

		/// <summary>
		/// The rows; may be an inactive template.
		/// </summary>
		[SerializeField]
		private GameObject mItemPrefab;

		/// <summary>
		/// Lists the items; with equipOnSelect a click closes the selector once the item is
		/// selected. onItemSelected is not used: the opener hears the click itself.
		/// </summary>
		public void Init(IBarType barType, string slotType, bool equipOnSelect, Call<Item> onItemSelected)
		{
			string[] types = barType == IBarType.Ship ? RootView.Inst.ShipEquipmentTypeList() : RootView.Inst.ModuleComponentTypeList();
			List<string> paths = new List<string>();
			foreach (string type in types)
			{
				if (Context.Root.GetValueOrElse("/objects." + type + ".slotType", string.Empty) == slotType)
				{
					paths.Add("objects." + type);
				}
			}
			mItemScroller.SpawnItemList(paths.ToArray(), mItemPrefab, slotType, false);
			foreach (Item it in mItemScroller.Items)
			{
				it.enabled = equipOnSelect;
			}
		}

		private void Awake()
		{
			Item.OnItemClicked += OnItemClicked;
		}

		protected override void OnTaldevexDestroy()
		{
			Item.OnItemClicked -= OnItemClicked;
			base.OnTaldevexDestroy();
		}

		/// <summary>
		/// Only enabled items raise the click, and the list's items are enabled only with
		/// equipOnSelect, so a click on one of them selects it and closes the selector.
		/// </summary>
		private void OnItemClicked(Item item, ItemSlot slot)
		{
			if (!mItemScroller.Items.Contains(item))
			{
				return;
			}
			mItemScroller.SelectItem(item);
			Close();
		}
	}
}
