/*
 * Mutable argument shared by the swap and move notifications. A swap fills the two dimension
 * names, and a move fills the first name plus target position, nest level and group. Fields a
 * notification does not set keep their defaults, so a swap arrives with all three targets at -1
 * and a move arrives with an empty second name.
 */
using System;

// Dimension rotation event
namespace Ixritra.PM.Decision.UIControls
{
	/// <summary>
	/// Summary description for DimensionRotateEventArgs.
	/// </summary>
	public class DimensionRotateEventArgs: EventArgs
	{
		private string _dimension1UniqueName;
		private int _targetPosition;
		private int _targetNestLevel;
		private int _targetDimGroup;
        private string _dimension2UniqueName;

        public DimensionRotateEventArgs()
		{
            _dimension1UniqueName = String.Empty;
			// -1 stays in place whenever the raiser does not assign a target, as the swap
			// notification does for all three.
			_targetPosition = -1;
			_targetNestLevel = -1;
			_targetDimGroup = -1;
            _dimension2UniqueName = String.Empty;
		}
        public string Dimension1UniqueName
        {
            get
            {
                return _dimension1UniqueName;
            }
            set
            {
                _dimension1UniqueName = value;
            }
        }

        public int TargetPosition
        {
            get
            {
                return _targetPosition;
            }
            set
            {
                _targetPosition = value;
            }
        }

        public int TargetNestLevel
        {
            get
            {
                return _targetNestLevel;
            }
            set
            {
                _targetNestLevel = value;
            }
        }

        public int TargetDimGroup
        {
            get
            {
                return _targetDimGroup;
            }
            set
            {
                _targetDimGroup = value;
            }
        }

        public string Dimension2UniqueName
        {
            get
            {
                return _dimension2UniqueName;
            }
            set
            {
                _dimension2UniqueName = value;
            }
        }
	}
}
