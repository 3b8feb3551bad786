namespace Lib.Engine.GameData
{
	/// <summary>
	/// A keyed node: every node of the tree that is not a list, Root and JSON objects included.
	/// </summary>
	public class ContextMap : Context
	{
	}
}
