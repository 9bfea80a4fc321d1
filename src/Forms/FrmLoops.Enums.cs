using nortaLix.Utils;
using System.Windows.Forms;

namespace nortaLix.Forms
{
	/// <summary>
	/// Used to define AddinModule.Enum_Loop type.
	/// </summary>
	public enum Enum_Loops
	{
		/// <summary>
		/// Members take implicit values from their position, starting at 0, so inserting one shifts
		/// every later value.
		/// </summary>
		Cells,
		Rows,
		Columns,
		Sheets,
		Workbooks,
		Shapes,
		Charts,
		PivotTables,
		Tables,
		Numbers,
		ArrayItems,
		ExternalLinks,
		NamedRanges
	}

	/// <summary>
	/// Used to define the Enum_NamedRange_Level type
	/// </summary>
	public enum Enum_NamedRange_Level
	{
		/// <summary>
		/// All is 2, after the two single levels.
		/// </summary>
		Sheet,
		Workbook,
		All
	}
}
