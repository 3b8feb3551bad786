namespace Game.UIControllers
{
	/// <summary>
	/// A screen of the store's flow (the store menu and the screens it leads to), opened from its
	/// init data through UIManager.QueueDialog(DialogInitProperties).
	/// </summary>
	public abstract class StoreFlowDialogController : DialogController
	{
		/// <summary>
		/// The tag the screen is queued under: its init data's DialogTag.
		/// </summary>
		protected abstract string DialogTag { get; }
	}
}
