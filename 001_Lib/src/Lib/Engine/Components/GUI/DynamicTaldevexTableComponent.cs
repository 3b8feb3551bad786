using System.Collections;
using System.Collections.Generic;
using Lib.Core;
using Lib.Core.Process;
using UnityEngine;

namespace Lib.Engine.Components.GUI
{
	/// <summary>
	/// A table of rows, one per item of its data, made from its row template (an inactive row in
	/// the same prefab) and laid out top down, ItemHeight apart, under its content object. The
	/// content moves to scroll the table; the view shows ViewHeight of it from its top. Rows tell
	/// the table of their clicks through OnItemClicked, which raises OnItemSelected.
	/// </summary>
	public class DynamicTaldevexTableComponent : TaldevexBehaviour
	{
		/// <summary>
		/// Where JumpToItem places a row in the view.
		/// </summary>
		public enum Alignment
		{
			TOP,
			CENTRE,
			BOTTOM,
		}

		[SerializeField]
		private DynamicTaldevexTableItem m_ItemTemplate;

		/// <summary>
		/// The object the rows are made under; the table's own when not set.
		/// </summary>
		[SerializeField]
		private Transform m_Content;

		[SerializeField]
		private float m_ItemHeight = 100f;

		[SerializeField]
		private float m_ViewHeight = 400f;

		private readonly List<object> mData = new List<object>();
		private readonly List<DynamicTaldevexTableItem> mItems = new List<DynamicTaldevexTableItem>();

		/// <summary>
		/// A row was clicked: its item of the data and its context path.
		/// </summary>
		public event Delegate<object, string> OnItemSelected;

		private Transform Content
		{
			get { return m_Content != null ? m_Content : transform; }
		}

		/// <summary>
		/// Adds the items to the data, after those there; with updateNow the rows are made again at
		/// once (OnDataUpdated without moving the content), otherwise on the next OnDataUpdated.
		/// </summary>
		public void AddItems(IEnumerable items, bool updateNow)
		{
			foreach (object item in items)
			{
				mData.Add(item);
			}
			if (updateNow)
			{
				OnDataUpdated(false);
			}
		}

		/// <summary>
		/// Makes the rows again for the data; with resetPosition the content goes back to its top.
		/// </summary>
		public void OnDataUpdated(bool resetPosition)
		{
			for (int i = 0; i < mItems.Count; ++i)
			{
				NGUITools.Destroy(mItems[i].gameObject);
			}
			mItems.Clear();

			for (int i = 0; i < mData.Count; ++i)
			{
				GameObject row = NGUITools.AddChild(Content.gameObject, m_ItemTemplate.gameObject);
				row.transform.localPosition = new Vector3(0f, -i * m_ItemHeight, 0f);
				DynamicTaldevexTableItem item = row.GetComponent<DynamicTaldevexTableItem>();
				item.Create(this, mData[i]);
				mItems.Add(item);
				row.SetActive(true);
			}

			if (resetPosition)
			{
				Content.localPosition = new Vector3(Content.localPosition.x, 0f, Content.localPosition.z);
			}
		}

		/// <summary>
		/// Scrolls the content so that the row of the item at index sits at the top, the centre or
		/// the bottom of the view.
		/// </summary>
		public void JumpToItem(int index, Alignment alignment)
		{
			float rowTop = index * m_ItemHeight;
			float offset = 0f;
			if (alignment == Alignment.CENTRE)
			{
				offset = (m_ViewHeight - m_ItemHeight) * 0.5f;
			}
			else if (alignment == Alignment.BOTTOM)
			{
				offset = m_ViewHeight - m_ItemHeight;
			}
			Content.localPosition = new Vector3(Content.localPosition.x, rowTop - offset, Content.localPosition.z);
		}

		/// <summary>
		/// Called by a row when it is clicked; raises OnItemSelected.
		/// </summary>
		public void OnItemClicked(object data, string path)
		{
			if (OnItemSelected != null)
			{
				OnItemSelected(data, path);
			}
		}
	}
}
