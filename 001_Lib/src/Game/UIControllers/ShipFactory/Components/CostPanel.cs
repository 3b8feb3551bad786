using Game.Controllers;
using Lib.Engine.Components;
using UnityEngine;

namespace Game.UIControllers.ShipFactory.Components
{
	/// <summary>
	/// The cost of the ship being edited: its labels show the edit's data (see
	/// ContextPathComponent).
	/// </summary>
	public class CostPanel : MonoBehaviour
	{
		[SerializeField]
		private ContextPathComponent mContextPath;

		public void SetContext(GameController controller)
		{
			mContextPath.Path = controller.FullContextStr;
		}
	}
}
