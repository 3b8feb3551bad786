using System.Collections.Generic;
using Game.Controllers.Base;
using Game.UIControllers.TBar.Components;
using UnityEngine;

namespace Game.UIControllers.ShipFactory.Components
{
	/// <summary>
	/// A list of items of one category under its grid, one row per item type or controller, and
	/// the free items it makes for slots. Each item's object is named after its id, its Path the
	/// type's node ("objects.laser001").
	/// </summary>
	public class ItemScrollerManager : MonoBehaviour
	{
		[SerializeField]
		private UIGrid mListGrid;

		private readonly List<Item> mItems = new List<Item>();

		private string mCurrentCategory;

		private Item mSelectedItem;

		/// <summary>
		/// The category of the list shown; null before any.
		/// </summary>
		public string CurrentCategory
		{
			get { return mCurrentCategory; }
		}

		public IList<Item> Items
		{
			get { return mItems; }
		}

		public Item SelectedItem
		{
			get { return mSelectedItem; }
		}

		/// <summary>
		/// Shows the items at the paths, in place of the list there was; with selectDefault the
		/// first is selected.
		/// </summary>
		public void SpawnItemList(string[] paths, GameObject prefab, string category, bool selectDefault)
		{
			ClearList(category);
			foreach (string path in paths)
			{
				Item it = MakeItem(prefab, mListGrid.gameObject, path, null);
				it.CurrentCategory = category;
				mItems.Add(it);
			}
			EndList(selectDefault);
		}

		/// <summary>
		/// Shows the items of the controllers, in place of the list there was; with selectDefault
		/// the first is selected.
		/// </summary>
		public void SpawnItemList(BaseObjectController[] controllers, GameObject prefab, string category, bool selectDefault)
		{
			ClearList(category);
			foreach (BaseObjectController controller in controllers)
			{
				Item it = MakeItem(prefab, mListGrid.gameObject, controller.FullContextStr, controller);
				it.CurrentCategory = category;
				mItems.Add(it);
			}
			EndList(selectDefault);
		}

		/// <summary>
		/// Makes an item of the controller at the position: a row added to the list with addToList,
		/// else a free item (under the scroller) for a slot. Its category is the list's.
		/// </summary>
		public Item AddItemAndReturn(BaseObjectController controller, GameObject prefab, Vector3 position, bool addToList)
		{
			Item it = MakeItem(prefab, addToList ? mListGrid.gameObject : gameObject, controller.FullContextStr, controller);
			it.CurrentCategory = mCurrentCategory;
			return Place(it, position, addToList);
		}

		/// <summary>
		/// Makes an item of the type at the path ("/objects.laser001") at the position: a row added
		/// to the list with addToList, else a free item (under the scroller) for a slot. Its
		/// category is its type's.
		/// </summary>
		public Item AddItemAndReturn(string path, GameObject prefab, Vector3 position, bool addToList)
		{
			Item it = MakeItem(prefab, addToList ? mListGrid.gameObject : gameObject, path, null);
			it.CurrentCategory = TBarHelper.CategoryOf(it.name);
			return Place(it, position, addToList);
		}

		/// <summary>
		/// The list's item for the path, with or without its leading '/'; null when the list has
		/// none.
		/// </summary>
		public Item FindItemInScroller(string path)
		{
			string wanted = path.TrimStart('/');
			foreach (Item it in mItems)
			{
				if (it.mContextPath.FullContextPath == wanted)
				{
					return it;
				}
			}
			return null;
		}

		public virtual void SelectItem(Item item)
		{
			mSelectedItem = item;
		}

		private void ClearList(string category)
		{
			foreach (Item it in mItems)
			{
				NGUITools.Destroy(it.gameObject);
			}
			mItems.Clear();
			mSelectedItem = null;
			mCurrentCategory = category;
		}

		private void EndList(bool selectDefault)
		{
			mListGrid.repositionNow = true;
			if (selectDefault && mItems.Count > 0)
			{
				SelectItem(mItems[0]);
			}
		}

		private Item Place(Item it, Vector3 position, bool addToList)
		{
			it.transform.localPosition = position;
			if (addToList)
			{
				mItems.Add(it);
				mListGrid.repositionNow = true;
			}
			return it;
		}

		/// <summary>
		/// The prefab may be an inactive template: the item made is shown.
		/// </summary>
		private static Item MakeItem(GameObject prefab, GameObject parent, string path, BaseObjectController controller)
		{
			GameObject go = NGUITools.AddChild(parent, prefab);
			Item it = go.GetComponent<Item>();
			it.Controller = controller;
			it.mContextPath.Path = path;
			go.name = controller != null ? controller.Id : path.Substring(path.LastIndexOf('.') + 1);
			NGUITools.SetActive(go, true);
			return it;
		}
	}
}
