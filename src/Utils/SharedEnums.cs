namespace nortaLix.Utils
{
	/// <summary>
	/// Used to define the ColorProperty type.
	/// </summary>
	public enum ColorProperty
	{
		BackColor,
		BorderColor,
		ForeColor,
		HoverColor
	}

	/// <summary>
	/// Used to define the Criteria type.
	/// </summary>
	public enum Criteria
	{
		/// <summary>
		/// None takes 0 here, so the shared names are one higher than in Enum_Comparison_Name:
		/// Equals is 1 here and 0 there, so a cast between the two does not keep the name.
		/// </summary>
		None,
		Equals,
		DoesNotEqual,
		BeginsWith,
		DoesNotBeginWith,
		EndsWith,
		DoesNotEndWith,
		Contains,
		DoesNotContain
	}

	/// <summary>
	/// Used to define AutoCompleteBoxBase.Cursor type.
	/// </summary>
	public enum CrossCursor
	{
		Both,
		Row,
		Column
	}

	/// <summary>
	/// Used to define the Enum_Actions_ArrayItem type.
	/// </summary>
	public enum Enum_Actions_ArrayItem
	{
		DoNothing,
		SetValue,
		RunMacro
	}

	/// <summary>
	/// Used to define AddinModule.Enum_Actions_Cell type.
	/// </summary>
	public enum Enum_Actions_Cell
	{
		/// <summary>
		/// RunMacro is last at 22; adding an action before it changes its value.
		/// </summary>
		DoNothing,
		ClearContents,
		Clear,
		CopyPaste,
		CutPaste,
		Highlight,
		Style,
		Value,
		ValueOffset,
		Formula,
		FormulaR1C1,
		FormulaOffset,
		FormulaR1C1Offset,
		Comment,
		RowInsert,
		RowDelete,
		RowHide,
		RowUnhide,
		ColumnInsert,
		ColumnDelete,
		ColumnHide,
		ColumnUnhide,
		RunMacro
	}

	/// <summary>
	/// Used to define the Enum_Actions_Column type.
	/// </summary>
	public enum Enum_Actions_Column
	{
		/// <summary>
		/// Same member order as Enum_Actions_Row, so both give the same value for each name:
		/// RunMacro is 11 in each.
		/// </summary>
		DoNothing,
		Delete,
		Insert,
		Hide,
		Unhide,
		Clear,
		Highlight,
		AutoFit,
		Resize,
		CopyPaste,
		CutPaste,
		RunMacro
	}

	/// <summary>
	/// Used to define the Enum_Actions_ExternalLinks type.
	/// </summary>
	public enum Enum_Actions_ExternalLinks
	{
		DoNothing,
		BreakLink,
		FindAndReplace,
		RunMacro
	}

	/// <summary>
	/// Used to define the Enum_Actions_NamedRanges type.
	/// </summary>
	public enum Enum_Actions_NamedRanges
	{
		DoNothing,
		Delete,
		DeleteError,
		SetCellValue,
		RunMacro
	}

	/// <summary>
	/// Used to define the Enum_Actions_Number type.
	/// </summary>
	public enum Enum_Actions_Number
	{
		DoNothing,
		Count,
		RunMacro
	}

	/// <summary>
	/// Used to define the Enum_Actions_Object type.
	/// </summary>
	public enum Enum_Actions_Object
	{
		DoNothing,
		Delete,
		Rename,
		Show,
		Hide,
		Select,
		RunMacro
	}

	/// <summary>
	/// Used to define the Enum_Actions_PivotTable type.
	/// </summary>
	public enum Enum_Actions_PivotTable
	{
		/// <summary>
		/// The first six members match Enum_Actions_Object value for value; Refresh takes 6, so
		/// RunMacro is 7 here and 6 there.
		/// </summary>
		DoNothing,
		Delete,
		Rename,
		Show,
		Hide,
		Select,
		Refresh,
		RunMacro
	}

	/// <summary>
	/// Used to define the Enum_Actions_Row type.
	/// </summary>
	public enum Enum_Actions_Row
	{
		/// <summary>
		/// Keep in step with Enum_Actions_Column; the values match name by name only while the
		/// order is the same.
		/// </summary>
		DoNothing,
		Delete,
		Insert,
		Hide,
		Unhide,
		Clear,
		Highlight,
		AutoFit,
		Resize,
		CopyPaste,
		CutPaste,
		RunMacro
	}

	/// <summary>
	/// Used to define the Enum_Actions_SelectNamedRange type.
	/// </summary>
	public enum Enum_Actions_SelectNamedRange
	{
		DoNothing,
		GoToRange
	}

	/// <summary>
	/// Used to define the Enum_Actions_Shape type.
	/// </summary>
	public enum Enum_Actions_Shape
	{
		/// <summary>
		/// CopyAndPaste and Scale sit before RunMacro, which makes RunMacro 8 here against 6 in
		/// Enum_Actions_Object.
		/// </summary>
		DoNothing,
		Delete,
		Rename,
		Show,
		Hide,
		Select,
		CopyAndPaste,
		Scale,
		RunMacro
	}

	/// <summary>
	/// Used to define AddinModule.Enum_Actions_Sheet type.
	/// </summary>
	public enum Enum_Actions_Sheet
	{
		/// <summary>
		/// Values follow position; Rename, Move and Copy lie between VeryHidden and SaveAsPDF,
		/// which the select box list leaves out, so from SaveAsPDF on the two lists differ by two.
		/// </summary>
		DoNothing,
		Delete,
		Protect,
		Unprotect,
		Unhide,
		Hide,
		VeryHidden,
		Rename,
		Move,
		Copy,
		SaveAsPDF,
		SaveAsPDFandEmail,
		SaveAsOwnXLSX,
		SaveASOwnXLSXEmail,
		FreezePanes,
		UnFreezePanes,
		Activate,
		RunMacro
	}

	/// <summary>
	/// Used to define SelectBoxBase(For Sheets) Actions.
	/// </summary>
	public enum Enum_Actions_Sheet_ForSelectBox
	{
		/// <summary>
		/// Open is inserted at 1, so every later name is one higher than in Enum_Actions_Sheet:
		/// Delete is 2 here and 1 there.
		/// </summary>
		DoNothing,
		Open,
		Delete,
		Protect,
		Unprotect,
		Unhide,
		Hide,
		VeryHidden,
		SaveAsPDF,
		SaveAsPDFandEmail,
		SaveAsOwnXLSX,
		SaveASOwnXLSXEmail,
		FreezePanes,
		UnFreezePanes
	}

	/// <summary>
	/// Used to define the Enum_Actions_Workbook type.
	/// </summary>
	public enum Enum_Actions_Workbook
	{
		DoNothing,
		Delete,
		Save = 1,
		SaveAndEmail,
		SaveAsPDF,
		SaveAsPDFandEmail,
		MergeSheetsToThisWorkbook,
		MergeSheetsToActiveWorkbook,
		CloseWithSaving,
		CloseWithoutSaving,
		RunMacro
	}

	/// <summary>
	/// Used to define the Enum_Comparison_Name type.
	/// </summary>
	public enum Enum_Comparison_Name
	{
		/// <summary>
		/// Same names as Criteria without None, so each value is one lower: Contains is 6 here and
		/// 7 in Criteria.
		/// </summary>
		Equals,
		DoesNotEqual,
		BeginsWith,
		DoesNotBeginWith,
		EndsWith,
		DoesNotEndWith,
		Contains,
		DoesNotContain,
	}

	/// <summary>
	/// Used to define the Enum_Comparison_Type type
	/// </summary>
	public enum Enum_Comparison_Type
	{
		AutoShape,
		Callout,
		Canvas,
		Chart,
		Comment,
		ContentOfficeAddin,
		Diagram,
		EmbeddedOLEobject,
		FormControl,
		Freeform,
		Graphic,
		Group,
		SmartArtGraphic,
		Ink,
		InkComment,
		Line,
		LinkedGraphic,
		LinkedOLEobject,
		LinkedPicture,
		Media,
		OLEControlObject,
		Picture,
		Placeholder,
		ScriptAnchor,
		MixedShapeType,
		Table,
		TextBox,
		TextEffect,
		WebVideo
	}

	/// <summary>
	/// Used to define the Enum_Comparison_Value type.
	/// </summary>
	public enum Enum_Comparison_Value
	{
		/// <summary>
		/// Adds numeric and text tests ahead of the name tests, so BeginsWith is 7 here but 2 in
		/// Enum_Comparison_Name.
		/// </summary>
		Equals,
		DoesNotEqual,
		Large,
		LargeOrEqual,
		Small,
		SmallOrEqual,
		IsText,
		BeginsWith,
		DoesNotBeginWith,
		EndsWith,
		DoesNotEndWith,
		Contains,
		DoesNotContain
	}

	/// <summary>
	/// Used to define AddinModule.Enum_Criteria_Item type.
	/// </summary>
	public enum Enum_Criteria_Item
	{
		Value,
		ValueOffsetCol,
		Name,
		Type,
		Link
	}

	/// <summary>
	/// Used to define AddIn.Enum_Criteria_Item_Cell type.
	/// </summary>
	public enum Enum_Criteria_Item_Cell
	{
		/// <summary>
		/// Unlike Enum_Criteria_Item_RowsAndColumns there is no Blank, so Odd is 1 here and 2
		/// there.
		/// </summary>
		Value,
		Odd,
		Even,
		nth,
		Hidden,
		Visible,
		Comment,
		Number,
		Date,
		Text,
		Style,
		Errors,
		Dups,
		PositiveNumber,
		NegativeNumber
	}

	/// <summary>
	/// Used to define AddIn.Enum_Criteria_Item_RowsAndColumns type.
	/// </summary>
	public enum Enum_Criteria_Item_RowsAndColumns
	{
		Value,
		Blank,
		Odd,
		Even,
		nth,
		Hidden,
		Visible
	}

	/// <summary>
	/// Used to define AddIn.Enum_Criteria_Item_Shape type.
	/// </summary>
	public enum Enum_Criteria_Item_Shape
	{
		Name,
		Type,
		AllOnActiveSheet,
		AllInWorkbook
	}

	/// <summary>
	/// Used to define AddinModule.Enum_Criteria_Item_Sheet type.
	/// </summary>
	public enum Enum_Criteria_Item_Sheet
	{
		/// <summary>
		/// Values follow position: SheetByName is 0 and NonEmptySheets is 5.
		/// </summary>
		SheetByName,
		SheetByPosition,
		AllSheets,
		AllExceptActive,
		EmptySheets,
		NonEmptySheets
	}

	/// <summary>
	/// Used to define AddinModule.Enum_Criteria_Item_WorkBook type.
	/// </summary>
	public enum Enum_Criteria_Item_WorkBook
	{
		Name,
		AllWorkbook,
		AllExceptThisWorkbook,
		AllExceptActiveWorkbook
	}

	/// <summary>
	/// Used to define AddinModule.Enum_FileDialogBox_Type type.
	/// </summary>
	public enum Enum_FileDialogBox_Type
	{
		OpenFiles,
		SaveAs
	}

	/// <summary>
	/// Used to define AddinModule.Enum_Form_Type type.
	/// </summary>
	public enum Enum_Form_Type
	{
		FrmCopyPasteBuilder,
		FrmLoops,
		FrmFileDialogBoxBuilder,
		FrmSelectBoxBuilder
	}

	/// <summary>
	/// Used to define AddinModule.Enum_Object_Event type.
	/// </summary>
	public enum Enum_Object_Event
	{
		Cells_ValueChange,
		Cells_SelectionChange,
		Worksheet_Activate,
		Worksheet_Decativate,
		Workbook_Open,
		Workbook_BeforeClose,
		Workbook_BeforeSave
	}

	/// <summary>
	/// Used to define AddinModule.Enum_PasteType type.
	/// </summary>
	public enum Enum_PasteType
	{
		All,
		Values,
		ValuesAndNumberFormats,
		Formulas,
		FormulasAndNumberFormats
	}
}
