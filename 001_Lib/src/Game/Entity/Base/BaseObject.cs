using Game.Controllers.Base;

namespace Game.Entity.Base
{
	/// <summary>
	/// An object of the base as the base view shows it.
	/// </summary>
	public class BaseObject
	{
		private readonly BaseObjectController mController;

		public BaseObject(BaseObjectController controller)
		{
			mController = controller;
		}

		internal BaseObjectController Controller
		{
			get { return mController; }
		}
	}
}
