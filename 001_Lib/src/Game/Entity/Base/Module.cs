using Game.Controllers.Base;
using Lib.Core.Logging;

namespace Game.Entity.Base
{
	/// <summary>
	/// A module of the base as the base view shows it. The view has at most one module selected.
	/// </summary>
	public class Module : BaseObject
	{
		private static readonly Logger log = Log.GetLoggerForClass(typeof(Module));

		private readonly BaseView mView;

		public Module(BaseView view, ModuleController controller) : base(controller)
		{
			mView = view;
		}

		/// <summary>
		/// Selects the module as the player's tap on it does.
		/// </summary>
		public void ModuleSelect()
		{
			Select();
		}

		/// <summary>
		/// Selects the module; the module selected before is deselected.
		/// </summary>
		public void Select()
		{
			if (mView.SelectedModule == this)
			{
				return;
			}
			if (mView.SelectedModule != null)
			{
				mView.SelectedModule.Deselect();
			}
			mView.SelectedModule = this;
			log.Info("Module ", Controller.Id, " selected");
		}

		public void Deselect()
		{
			if (mView.SelectedModule != this)
			{
				return;
			}
			mView.SelectedModule = null;
			log.Info("Module ", Controller.Id, " deselected");
		}
	}
}
