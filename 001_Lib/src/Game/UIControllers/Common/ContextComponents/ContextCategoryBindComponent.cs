using Lib.Engine.Components;
using UnityEngine;

namespace Game.UIControllers.Common.ContextComponents
{
	/// <summary>
	/// Shows one of its category objects by a value of the node its object is bound to (see
	/// ContextPathComponent): the one named after the value at Key, with the others hidden (all of
	/// them while there is no value). Kept up to date each frame.
	/// </summary>
	public class ContextCategoryBindComponent : MonoBehaviour
	{
		[SerializeField]
		private string m_Key = string.Empty;

		[SerializeField]
		private GameObject[] m_Categories = new GameObject[0];

		private void OnEnable()
		{
			Refresh();
		}

		private void Update()
		{
			Refresh();
		}

		private void Refresh()
		{
			string category = ContextPathComponent.ContextOf(gameObject).GetValueOrElse(m_Key, string.Empty);
			for (int i = 0; i < m_Categories.Length; ++i)
			{
				if (m_Categories[i] != null)
				{
					NGUITools.SetActive(m_Categories[i], m_Categories[i].name == category);
				}
			}
		}
	}
}
