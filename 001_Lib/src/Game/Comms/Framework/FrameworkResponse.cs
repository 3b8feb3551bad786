namespace Game.Comms.Framework
{
	/// <summary>
	/// A framework API answer as handed to the caller: whether the call worked and the data the
	/// server sent (usually JSON, empty when none).
	/// </summary>
	public class FrameworkResponse
	{
		public bool Successful { get; set; }
		public string Data { get; set; }
	}
}
