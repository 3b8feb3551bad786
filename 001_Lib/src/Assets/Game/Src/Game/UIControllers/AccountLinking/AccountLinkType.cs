namespace Assets.Game.Src.Game.UIControllers.AccountLinking
{
	/// <summary>
	/// What linking an account does with the guest's base.
	/// </summary>
	public enum AccountLinkType
	{
		/// <summary>
		/// The linked account starts a new base.
		/// </summary>
		NewBase,
		/// <summary>
		/// The linked account keeps the guest's base.
		/// </summary>
		UpgradeBase
	}
}
