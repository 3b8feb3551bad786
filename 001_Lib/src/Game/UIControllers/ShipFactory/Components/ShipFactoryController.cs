using System.Collections.Generic;
using Game.Controllers.Base;
using Game.Entity;
using Game.UIControllers.ShipFactoryDialog.Components.Handheld;
using Game.UIControllers.TBar.Components;
using Lib.Core.Data;
using Lib.Engine.GameData;
using UnityEngine;

namespace Game.UIControllers.ShipFactory.Components
{
	/// <summary>
	/// The ship factory's screens: a slot group per hull shown (mHullSlots), the equip tabs of the
	/// chosen hull, and the details panel, set up with the hull's edit instance when the server
	/// sends it.
	/// </summary>
	public class ShipFactoryController : DialogController
	{
		private const string HULL_SLOT_GROUP_PREFAB = "UIAssets/Prefabs/ShipFactory/HullSlotGroup.prefab";

		[SerializeField]
		private HullSlotGroupScrollerManager mHullSlots;

		[SerializeField]
		private TabManager mTabs;

		[SerializeField]
		private HandheldShipFactoryDetails mDetails;

		private bool mDetailsSet;

		/// <summary>
		/// Makes the tabs of the ship's slot types.
		/// </summary>
		public void SetTabs(BaseShipController ship)
		{
			List<TBarHelper.CATEGORY_FILTERS> filters = new List<TBarHelper.CATEGORY_FILTERS>();
			Context slots = ship.CurrentContext.Exists("slots") as Context;
			if (slots != null)
			{
				foreach (string slotId in slots.Keys)
				{
					filters.Add(TBarHelper.TabGroupFromSlotType(TBarHelper.SlotTypeFromString(slots.GetValueOrElse(slotId + ".type", string.Empty))));
				}
			}
			mTabs.SetTabs(filters);
		}

		/// <summary>
		/// Shows a slot group per hull, once their prefab has loaded; refit says whether the
		/// hull chosen is refitted or built new.
		/// </summary>
		protected void ShowHulls(IEnumerable<BaseShipController> hulls, bool refit)
		{
			mHullSlots.SetRefit(refit, null, null);
			DataManager.Inst.Load<List<BaseShipController>>(HULL_SLOT_GROUP_PREFAB, OnSlotGroupLoaded, new List<BaseShipController>(hulls));
		}

		private void OnSlotGroupLoaded(object prefab, List<BaseShipController> hulls)
		{
			foreach (BaseShipController hull in hulls)
			{
				mHullSlots.AddSlotGroup(hull, (GameObject)prefab);
			}
		}

		private void Awake()
		{
			RootView.Inst.BaseControl.OnNewBaseObject += OnNewBaseObject;
		}

		protected override void OnTaldevexDestroy()
		{
			if (RootView.Inst.BaseControl != null)
			{
				RootView.Inst.BaseControl.OnNewBaseObject -= OnNewBaseObject;
			}
			base.OnTaldevexDestroy();
		}

		/// <summary>
		/// The details panel lists the equipment for the first edit instance the server sends.
		/// </summary>
		private void OnNewBaseObject(BaseObjectController obj)
		{
			EditHullController edit = obj as EditHullController;
			if (edit != null && !mDetailsSet)
			{
				mDetailsSet = true;
				mDetails.Init(edit);
			}
		}
	}
}
