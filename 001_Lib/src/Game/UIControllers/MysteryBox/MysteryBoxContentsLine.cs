/*
 * Table row in a mystery box contents list that shows either a bound item or a plain title. Rows
 * whose data is MysteryBoxItemData show the item root, bind the path component to the item's
 * context path and set the label. Any other data shows the title root with the data's ToString.
 * The info button only acts on item rows, opening box info or item info depending on the item's
 * tag.
 */
using Lib.Core.TaskScheduler;
using Lib.Core;

using Lib.Core.Utils;
using Lib.Engine.Components.GUI;
using Lib.Engine.Components;
using Lib.Engine.GameData;
using Game.Controllers;
using Game.UIControllers.Common.ContextComponents;
using Game.Entity;
using UnityEngine;
using Game.Utils;
using Assets.Game.Src.Game.UIControllers;

namespace Game.UIControllers.MysteryBox {
	[RequireComponent(typeof(ContextPathComponent))]
	public sealed class MysteryBoxContentsLine : DynamicTaldevexTableItem {
		[SerializeField]
		private ContextCategoryBindComponent m_BoxItemRoot;

		[SerializeField]
		private GameObject m_TitleItemRoot;

		[SerializeField]
		private UILabel m_TitleLabel;

		[SerializeField]
		private ContextLabelComponent m_LabelComponent;

		private string mContextPath = string.Empty;

		protected override void OnCreate() {
			base.OnCreate();

			bool isBoxData = Data is MysteryBoxItemData;

			if (m_BoxItemRoot != null) {
				m_BoxItemRoot.gameObject.SetActive(isBoxData);
			}

			if (m_TitleItemRoot != null) {
				m_TitleItemRoot.SetActive(!isBoxData);
			}

			if (isBoxData) {
				MysteryBoxItemData boxItem = (MysteryBoxItemData)Data;

				//ensure we have an absoloute path to bind too
				if (boxItem.ContextPath.Length > 1 && boxItem.ContextPath[0] == '/') {
					mContextPath = boxItem.ContextPath;
				} else {
					mContextPath = StringUtil.EmptyStringBuilder.Append('/').Append(boxItem.ContextPath).ToString();
				}
				PathComponent.Path = mContextPath;

				// Coin rows add the formatted maximum amount on a second line after the name
				// template.
				if (m_LabelComponent != null && boxItem.ItemType == "Coins") {
					m_LabelComponent.SetText("[nameAndLevel]" + "\nX " + StringUtil.FormatNumberPlacesStr(boxItem.Max.ToString()));
				} else if (m_LabelComponent != null) {
					m_LabelComponent.SetText("[nameAndLevel]");
				}
			} else {
				m_TitleLabel.text = Data.ToString();
			}
		}

		public void OnInfoClick() {
			// Stays empty for title rows, so their info button does nothing.
			if (!string.IsNullOrEmpty(mContextPath)) {
				Context itemContext = Context.Root.Get(mContextPath);
				string itemId = itemContext.GetValueOrElse("type", string.Empty);
				string tag = itemContext.GetValueOrElse("tag", string.Empty);
				if (tag == "MysteryBox") {
					GameEventManager.Inst.LoadMysteryBoxInfo(itemId);
				} else {
					GameEventManager.Inst.SpawnItemInfoPopup("/objects." + itemId);
				}
			}
		}
	}
}
