using Game.Controllers.Base;
using Game.Entity.Base;

namespace Game.Entity
{
	/// <summary>
	/// A view the root view shows: the base, a planet or a sector. Nothing is drawn; what a view
	/// does is logged.
	/// </summary>
	public class CommonView
	{
		/// <summary>
		/// The view's entity for a base object; null in the views that show no base objects.
		/// </summary>
		public virtual BaseObject GetEntityFromController(BaseObjectController controller)
		{
			return null;
		}
	}
}
