/*
 * Delegate signatures for the control's events. Most of them take a sender and typed arguments.
 * The Output delegates pass raw values with no sender. Those declared to return bool hand a result
 * back to the code that raises them.
 */
namespace Ixritra.PM.Decision.UIControls
{
	using System;

	/// <summary>
	/// Takes no arguments, so a listener learns only that data changed, not who changed it or what
	/// changed.
	/// </summary>
	public delegate void DataChangedEventHandler();
	public delegate void DialogClosedEventHandler(object sender, DialogClosedEventArgs e);
	public delegate void DimensionInUseChangedEventHandler(object sender, DimensionInUseChangedEventArgs e);
	public delegate void DimensionMovedEventHandler(object sender, DimensionRotateEventArgs e);
	public delegate void DimensionsSwappedEventHandler(object sender, DimensionRotateEventArgs e);
	public delegate void DisplayMemberSelectEventHandler(object sender, DisplayMemberSelectEventArgs e);
	/// <summary>
	/// OrientationGrid.OnDragDrop builds these arguments from three things: the dragged text, the
	/// dropped cell's text (null when that cell holds no string) and the current drag-over cell,
	/// which can itself be null.
	/// </summary>
	public delegate void DragDropDimensionEventHandler(object sender, DragDropDimensionEventArgs e);
	public delegate void DrillOnMemberEventHandler(object sender, DrillEventArgs e);
	/// <summary>
	/// ColoredTextBoxColumn.Paint raises this before drawing, then reads back the brushes, font,
	/// DrawGrid, IsPlaceHolder and DragOverCell that the handler set on the arguments.
	/// </summary>
	public delegate void FormatCellEventHandler(object sender, DataGridFormatCellEventArgs e);
	public delegate void LaunchAnalysisControllerHandler(object sender, EventArgs e);
	public delegate void LaunchDimensionControllerHandler(object sender, EventArgs e);
	public delegate void MemberChangeFinishedEventHandler(object sender, MemberChangeEventArgs e);
	/// <summary>
	/// Returns bool, unlike its Finished counterpart, which shares the same argument type.
	/// </summary>
	public delegate bool MemberChangeStartingEventHandler(object sender, MemberChangeEventArgs e);
	public delegate void OnGridMemberChangeFinishedEventHandler(object sender, MemberChangeEventArgs e);
	public delegate bool OnGridMemberChangeStartingEventHandler(object sender, MemberChangeEventArgs e);
	public delegate void OperationFinishedEventHandler(object sender, ErrorCodeEventArgs e);
	public delegate bool OperationStartingEventHandler(object sender, EventArgs e);
	public delegate void OutputBoolAndIntegerEventHandler(bool outputBoolean, int outputInteger);
	public delegate void OutputBoolAndStringEventHandler(bool outputBoolean, string outputString);
	public delegate void OutputFourIntegersEventHandler(int outputValue1, int outputValue2, int outputValue3, int outputValue4);
	public delegate bool OutputFourIntegersReturnBoolEventHandler(int outputValue1, int outputValue2, int outputValue3, int outputValue4);
	public delegate void OutputIntegerAndStringEventHandler(int outputInteger, string outputString);
	public delegate void OutputIntegerEventHandler(int outputValue);
	public delegate bool OutputIntegerReturnBoolEventHandler(int outputValue);
}
