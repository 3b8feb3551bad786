namespace Game.Controllers.Base
{
	/// <summary>
	/// A blueprint of the base: the pieces the player has of it ("pieces") towards its item.
	/// </summary>
	public class BlueprintController : BaseObjectController
	{
		/// <summary>
		/// The blueprint's type ("typeId", e.g. "BLU_laser001").
		/// </summary>
		public string TypeId
		{
			get { return CurrentContext.GetValueOrElse("typeId", string.Empty); }
		}

		public int NumberOfPieces
		{
			get { return CurrentContext.GetValueOrElse("pieces", 0); }
		}
	}
}
