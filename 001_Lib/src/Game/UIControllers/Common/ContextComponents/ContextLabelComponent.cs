using Lib.Engine.Components;
using UnityEngine;

namespace Game.UIControllers.Common.ContextComponents
{
	/// <summary>
	/// A label showing a text template ("[name] x[quantity]") processed against the node its
	/// object is bound to (see ContextPathComponent), kept up to date each frame.
	/// </summary>
	[RequireComponent(typeof(UILabel))]
	public class ContextLabelComponent : MonoBehaviour
	{
		[SerializeField]
		private string m_Text = string.Empty;

		/// <summary>
		/// Sets the template and shows it at once.
		/// </summary>
		public void SetText(string text)
		{
			m_Text = text ?? string.Empty;
			Refresh();
		}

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
			GetComponent<UILabel>().text = ContextPathComponent.ContextOf(gameObject).Process(m_Text);
		}
	}
}
