/*
 * Carries the source and target dimension text of a drag-and-drop, optionally with the
 * DragOverCell under the pointer; all values are read-only after construction.
 */
using System;

namespace Ixritra.PM.Decision.UIControls
{
	/// <summary>
	/// Summary description for DragDropDimensionEventArgs.
	/// </summary>
	public class DragDropDimensionEventArgs : EventArgs
	{
        private string _sourceDimensionText;
        private string _targetDimensionText;
        private DragOverCell _dragOverCell;

        public DragDropDimensionEventArgs(string sourceDimensionText, string targetDimensionText)
		{
            _sourceDimensionText = sourceDimensionText;
            _targetDimensionText = targetDimensionText;
            _dragOverCell = null;
		}
        /// <summary>
        /// Chains to the two-argument constructor, which sets the cell to null, then overwrites it
        /// with the given cell; with the shorter constructor DragOverCell stays null and handlers
        /// see null.
        /// </summary>
        public DragDropDimensionEventArgs(string sourceDimensionText, string targetDimensionText, DragOverCell cell) : this(sourceDimensionText, targetDimensionText)
        {
            _dragOverCell = cell;
        }

        public string SourceDimensionText
        {
            get
            {
                return _sourceDimensionText;
            }
        }

        public string TargetDimensionText
        {
            get
            {
                return _targetDimensionText;
            }
        }
        public DragOverCell DragOverCell
        {
            get
            {
                return _dragOverCell;
            }
        }
    }
}
