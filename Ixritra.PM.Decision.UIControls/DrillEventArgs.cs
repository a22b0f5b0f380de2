/*
 * Immutable argument for a drill request, holding the drill mode and the unique name of the member
 * drilled on, both set once by the constructor.
 */
using System;

namespace Ixritra.PM.Decision.UIControls
{
	/// <summary>
	/// Summary description for DrillEventArgs.
	/// </summary>
	public class DrillEventArgs: EventArgs
	{
		private DrillModeType _drillMode;
		private string _memberUniqueName;

		public DrillEventArgs(DrillModeType drillMode, string memberUniqueName)
		{
			_drillMode = drillMode;
			_memberUniqueName = memberUniqueName;
		}

		public DrillModeType DrillMode
		{
			get
			{
				return _drillMode;
			}
		}

        public string MemberUniqueName
		{
			get
			{
                return _memberUniqueName;
			}
		}
	}
}
