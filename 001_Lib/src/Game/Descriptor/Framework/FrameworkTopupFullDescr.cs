namespace Game.Descriptor.Framework
{
	/// <summary>
	/// The framework's answer to GetCreditsBlock: the coin blocks the store sells.
	/// </summary>
	public class FrameworkTopupFullDescr
	{
		/// <summary>
		/// The store's offer: its credit blocks in the order they are shown.
		/// </summary>
		public class TopupData
		{
			public FrameworkCreditsBlockDescr[] credit_blocks;
		}

		public TopupData topup_data;
	}
}
