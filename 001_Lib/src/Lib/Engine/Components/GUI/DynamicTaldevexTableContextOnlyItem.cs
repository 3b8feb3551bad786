namespace Lib.Engine.Components.GUI
{
	/// <summary>
	/// A row whose data is its context path (a string, relative to the table's path, or absolute
	/// with a leading '/'): what it shows comes from its bound context alone.
	/// </summary>
	public class DynamicTaldevexTableContextOnlyItem : DynamicTaldevexTableItem
	{
		protected override void OnCreate()
		{
			mPathComponent.Path = Data as string;
			base.OnCreate();
		}
	}
}
