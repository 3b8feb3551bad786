using Lib.Core;

namespace Lib.Engine.Components.GUI
{
	/// <summary>
	/// A row of a DynamicTaldevexTableComponent, made by the table from its row template for one
	/// item of its data. The row's object carries a ContextPathComponent, which rows bind to the
	/// data they show.
	/// </summary>
	public class DynamicTaldevexTableItem : TaldevexBehaviour
	{
		/// <summary>
		/// The table that made the row.
		/// </summary>
		protected DynamicTaldevexTableComponent mTable;

		protected ContextPathComponent mPathComponent;

		private object mData;

		/// <summary>
		/// The item of the table's data this row shows.
		/// </summary>
		public object Data
		{
			get { return mData; }
		}

		public ContextPathComponent PathComponent
		{
			get { return mPathComponent; }
		}

		/// <summary>
		/// Called by the table on the new row, before it is shown.
		/// </summary>
		internal void Create(DynamicTaldevexTableComponent table, object data)
		{
			mTable = table;
			mData = data;
			mPathComponent = GetComponent<ContextPathComponent>();
			OnCreate();
		}

		/// <summary>
		/// Runs once the row has its table and data, before it is shown; overrides bind the row to
		/// its data and call the base.
		/// </summary>
		protected virtual void OnCreate()
		{
		}
	}
}
