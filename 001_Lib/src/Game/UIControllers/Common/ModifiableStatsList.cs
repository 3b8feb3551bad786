using System.Text;
using Game.Controllers.Base;
using Lib.Engine.GameData;
using UnityEngine;

namespace Game.UIControllers.Common
{
	/// <summary>
	/// The stats of a ship or a module, one "name value" line each from its "stats", followed
	/// each frame, since they change as items are equipped.
	/// </summary>
	public class ModifiableStatsList : MonoBehaviour
	{
		private const string STATS = "stats";

		[SerializeField]
		private UILabel mLabel;

		private BaseObjectController mController;

		public void SetController(BaseObjectController controller)
		{
			mController = controller;
		}

		private void Update()
		{
			Context stats = mController == null ? null : mController.CurrentContext.Exists(STATS) as Context;
			StringBuilder lines = new StringBuilder();
			if (stats != null)
			{
				foreach (string stat in stats.Keys)
				{
					lines.Append(lines.Length > 0 ? "\n" : string.Empty).Append(stat).Append(' ').Append(stats.GetValueOrElse(stat, string.Empty));
				}
			}
			mLabel.text = lines.ToString();
		}
	}
}
