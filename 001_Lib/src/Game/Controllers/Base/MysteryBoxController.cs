using System.Linq;
using Game.Entity;

namespace Game.Controllers.Base
{
	/// <summary>
	/// A mystery box the player holds: a node under /instances.base whose "type" links to the
	/// box's object (/objects.&lt;box id&gt;). The server takes the node out when the box is opened,
	/// which disposes the controller.
	/// </summary>
	public class MysteryBoxController : BaseObjectController
	{
		/// <summary>
		/// Asks the server to open every box the player holds; the base's OnAllMysteryBoxesOpened
		/// brings the result. Returns the number of boxes asked for, 0 (and nothing is asked) when
		/// there are none.
		/// </summary>
		public static int RequestOpenAll()
		{
			BaseController baseControl = RootView.Inst.BaseControl;
			if (baseControl == null || RootView.Inst.BaseComms == null)
			{
				return 0;
			}
			int count = baseControl.FindAllObjectsOf<MysteryBoxController>().Count();
			if (count > 0)
			{
				RootView.Inst.BaseComms.RequestOpenAll();
			}
			return count;
		}

		/// <summary>
		/// Asks the server to open this box; source names the screen it was opened from.
		/// </summary>
		public void Open(string source)
		{
			if (RootView.Inst.BaseComms != null)
			{
				RootView.Inst.BaseComms.OpenMysteryBox(Id, source);
			}
		}
	}
}
