namespace Game.Controllers.Alliance
{
	/// <summary>
	/// What is known of an alliance at a glance: its name and its tag.
	/// </summary>
	public class AllianceInfoBasic
	{
		public string Name { get; set; }

		public string Tag { get; set; }
	}
}
