using System.Collections;
using System.Runtime.InteropServices;


namespace Ixritra.PM.Decision.DWObjects
{
	/// <summary>
	/// DWVirtualGrid Interface.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IDWVirtualGrid
	{
		///<summary>
		///Gets the cell background color.
		///</summary>
		int CellBackColor {get;}
		///<summary>
		///Gets the cell bottom border color
		///</summary>
		int CellBottomBorderColor {get;}
		///<summary>
		///Gets the cell bottom border style
		///</summary>
		int CellBottomBorderStyle {get;}
		///<summary>
		///Gets the cell column
		///</summary>
		int CellColumn {get;}
		///<summary>
		///Returns TRUE if the cell is empty
		///</summary>
		bool CellEmpty {get;}
		///<summary>
		///Gets the cell font name.
		///</summary>
		string CellFontName {get;}
		///<summary>
		///Gets the cell font size.
		///</summary>
		int CellFontSize {get;}
		///<summary>
		///Gets the cell font style.
		///</summary>
		int CellFontStyle {get;}
		///<summary>
		///Gets the cell foreground color.
		///</summary>
		int CellForeColor {get;}
		///<summary>
		///Gets the formula of the cell.
		///</summary>
		string CellFormula {get;}
		///<summary>
		///Checks if the Cell is hyperlinked.
		///</summary>
		bool CellHasLink {get;}
		///<summary>
		///Gets the number of links in the cell.(>1 if multivalued).
		///</summary>
		int CellLinkCount {get;}
		///<summary>
		///Gets the cells print height/width.
		///</summary>
		double CellHeightWidth {get;}
		///<summary>
		///Gets the cell horizontal alignment.
		///</summary>
		int CellHorizontalAlignment {get;}
		///<summary>
		///Gets the cell inside horizontal border color.
		///</summary>
		int CellInsideHorizontalBorderColor {get;}
		///<summary>
		///Gets the cell inside horizontal border style.
		///</summary>
		int CellInsideHorizontalBorderStyle {get;}
		///<summary>
		///Gets the cell inside vertical border color.
		///</summary>
		int CellInsideVerticalBorderColor {get;}
		///<summary>
		///Gets the cell inside vertical border style.
		///</summary>
		int CellInsideVerticalBorderStyle {get;}
		///<summary>
		///Gets the cell left border color.
		///</summary>
		int CellLeftBorderColor {get;}
		///<summary>
		///Gets the cell left border style.
		///</summary>
		int CellLeftBorderStyle {get;}
		///<summary>
		///Gets the cell number format.
		///</summary>
		string CellNumberFormat {get;}
		///<summary>
		///Gets the cell right border color.
		///</summary>
		int CellRightBorderColor {get;}
		///<summary>
		///Gets the cell right border style.
		///</summary>
		int CellRightBorderStyle {get;}
		///<summary>
		///Gets the cell row.
		///</summary>
		int CellRow {get;}
		///<summary>
		///Gets the cell top border color.
		///</summary>
		int CellTopBorderColor {get;}
		///<summary>
		///Gets the cell top border style.
		///</summary>
		int CellTopBorderStyle {get;}
		///<summary>
		///Gets the cell value.
		///</summary>
		double CellValue {get;}
		///<summary>
		///Gets the cell vertical alignment.
		///</summary>
		int CellVerticalAlignment {get;}
		///<summary>
		///Checks if it is enabled writing back to DW server.
		///</summary>
		bool CellWritebackEnabled {get;}
		///<summary>
		///Gets the dimension unique name of the Row/Column.
		///</summary>
		string Dimension {get;}
		///<summary>
		///Checks if currently displayed the RowDrill/ColumnDrill button.
		///</summary>
		bool DimensionDisplayButton {get;}
		///<summary>
		///Returns the current displayed label position for the Row/Column dimension.
		///</summary>
		bool DimensionDisplayLabel {get;}
		///<summary>
		///Returns the current displayed Member On Label position for the Row/Column dimension.
		///</summary>
		bool DimensionDisplayMemberOnLabel {get;}
		///<summary>
		///Returns the current displayed DrillMode for the Row/Column dimension.
		///</summary>
		int DimensionDrillMode {get;}
		///<summary>
		///Gets the current on grid hierarchy navigated to.
		///</summary>
		string DimensionHierarchy {get;}
		///<summary>
		///Gets the current on grid hierarchy description of the Row/Column dimension.
		///</summary>
		string DimensionHierarchyText {get;}
		///<summary>
		///Gets the dimension description of the Row/Column.
		///</summary>
		string DimensionText {get;}
		///<summary>
		///Gets the current OffGrid member for the Row/Column dimension.
		///</summary>
		string DimensionOffGridMember {get;}
		///<summary>
		///Gets the current OffGrid member description of the Row/Column dimension.
		///</summary>
		string DimensionOffGridMemberText {get;}
		///<summary>
		///Checks if the Row/Column dimension's button is enabled.
		///</summary>
		bool DimensionRotationEnabled {get;}
		///<summary>
		///Gets the GridData RowCount.
		///</summary>
		int GridDataRowCount {get;}
		///<summary>
		///Gets the GridData Column Count.
		///</summary>
		int GridDataColCount {get;}
		///<summary>
		///Gets the GridData Row Offset.
		///</summary>
		int GridDataRowOffset {get;}
		///<summary>
		///Gets the GridData Column Offset.
		///</summary>
		int GridDataColOffset {get;}
		///<summary>
		///Gets the Member Dimension.
		///</summary>
		string HeaderDimension {get;}
		///<summary>
		///Gets the Member Generation.
		///</summary>
		int HeaderGeneration {get;}
		///<summary>
		///Gets the Member Level.
		///</summary>
		int HeaderLevel {get;}
		///<summary>
		///Gets the Member Unique name.
		///</summary>
		string HeaderMember {get;}
		///<summary>
		///Checks if the Member is the same as the previous.
		///</summary>
		bool HeaderSameAsPrevious {get;}
		///<summary>
		///Gets the Member description.
		///</summary>
		string HeaderText {get;}
		///<summary>
		///Check if the Cell Alignment property is used.
		///</summary>
		bool UseCellAlignment {get;}
		///<summary>
		///Check if the Cell Background Color property is used.
		///</summary>
		bool UseCellBackColor { get;}
		///<summary>
		///Check if the Cell Border property is used.
		///</summary>
		bool UseCellBorders { get;}
		///<summary>
		///Check if the Cell Font property is used.
		///</summary>
		bool UseCellFont { get;}
		///<summary>
		///Check if the Cell ForeCount property is used.
		///</summary>
		bool UseCellForeColor { get;}
		///<summary>
		///Check if the Cell Number Format property is used.
		///</summary>
		bool UseCellNumberFormat { get;}
		///<summary>
		///Check if the Print Height/Width property is used.
		///</summary>
		bool UseCellHeightWidth { get;}
		///<summary>
		///Check if the Cell Value property is used.
		///</summary>
		bool UseCellValue {get;}
		/// <summary>
		/// Gets the dimension's count in the specified dimension group at the specified position.
		/// </summary>
		int GetDimensionCount(int pos, int dgIdx);
		/// <summary>
		/// Gets the dimension's group count at the specified position.
		/// </summary>
		int GetDimGroupCount(int pos);
		/// <summary>
		/// Gets the dimension' group index from a specified nGridRow(column).
		/// </summary>
		int GetDimGroupFromRowCol(int pos, int rowOrColumn);
		/// <summary>
		/// Gets the row(column) count in a specified dimension group at the specified position.
		/// </summary>
		int GetDimGroupRowColCount(int pos, int dgIdx);
		/// <summary>
		/// Sets the active Cell by specified dimension,corresponding to Header and NestLevel.
		/// </summary>
		int SetActiveCellByHeader(int pos, int nestLevel, int headerIdx);
		/// <summary>
		/// Sets the active Cell by specified Row, Column.
		/// </summary>
		int SetActiveCellRowCol(int nRow, int nCol);
		/// <summary>
		/// Sets the active Dimension by specified position,dimgroup and dimention index.
		/// </summary>
		int SetActiveDimension(int pos, int dgIdx, int dimIdx);
		/// <summary>
		/// Gets the Link ID of the Cell base on the specified nLinkIndex.
		/// </summary>
		string GetCellLinkID(int nLinkIndex);
		/// <summary>
		/// Maps member names at the given position to a single row or column index, which makes it
		/// the reverse of reading headers by index. The names array is ordered by nest level, with
		/// one entry per nested dimension, so its order has to match the nesting order that the
		/// grid reports. The int result is an index, so a caller needs to check it before using it
		/// to address a cell, for example through SetActiveCellRowCol.
		/// </summary>
		int GetRowColFromNames(int pos, string[] names);
		/// <summary>
		/// Tells whether the text of the current header wraps. Like the Cell properties, this
		/// reflects whatever header is active after the last SetActiveCellByHeader or
		/// SetActiveCellRowCol call. It is meaningful only when UseHeaderWrapText is true.
		/// </summary>
		bool HeaderWrapText {get;}
		/// <summary>
		/// Shows whether HeaderWrapText has been set explicitly for the current header. When this
		/// is false, the wrap flag should be ignored and the default used instead, following the
		/// same pattern as UseCellFont and the other Use flags.
		/// </summary>
		bool UseHeaderWrapText {get;}
		/// <summary>
		/// Takes a list of formatting values gathered from cells and returns the one that occurs
		/// most often. The result is meant to be passed as mostUsedProperty to
		/// GetConcatenatedFormatRange, so that the most common format can act as the base and only
		/// the other formats need their own ranges. If two values are equally common, the result
		/// depends on the implementation.
		/// </summary>
		string GetMostUsedProperty(ArrayList properties);
		/// <summary>
		/// This method will return a string corresponding to a cell range represented
		/// by the collection given as a parameter. This will be a compacted range, similar
		/// with the way DW Web schows formatting.
		/// </summary>
		/// <returns>A string with the range using the default format the myCall.aspx application will interpret it</returns>
		string GetCellRange(ArrayList properties);
		/// <summary>
		/// This method will return a string array of concatenated format ranges.
		/// </summary>
		/// <param name="collection">ArrayList</param>
		/// <param name="limit">a limit for the string length. Simulate this aspect with a value of around 360.</param>
		/// <param name="mostUsedProperty">mostUsedProperty as mostUsedProperty</param>
		/// <returns>array of format ranges</returns>
		string[] GetConcatenatedFormatRange(ArrayList collection, int limit, string mostUsedProperty);
	}
}
