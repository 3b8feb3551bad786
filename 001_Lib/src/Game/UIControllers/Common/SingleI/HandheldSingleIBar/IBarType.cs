namespace Game.UIControllers.Common.SingleI.HandheldSingleIBar
{
	/// <summary>
	/// What an item bar equips: a ship's equipment or a module's components.
	/// </summary>
	public enum IBarType
	{
		Ship,
		Module,
	}
}
