/*
 * Integer-backed option codes with every value set explicitly. The numbers are not contiguous, so
 * conversions to or from int must use the listed values, not positions.
 */
namespace Ixritra.PM.Decision.UIControls
{
	public enum CellType : int
	{
		/// <summary>
		/// All has the same number, 7, as FilterModeType.All. Header and Data start at 100.
		/// </summary>
		All = 7,
		Header = 100,
		Data = 101
	}

	public enum DialogType : int
	{
		GenericDialog = 1,
		Calculator = 2,
		MemberSelection = 3,
		OffGridMember = 4,
		DimensionConfiguration = 5,
		SaveView = 6,
		RecallView = 7,
		Sort = 8,
		ExceptionAdd = 9,
		ExceptionDelete = 10,
		ExceptionEvaluate = 11,
		RangeSliderPopup = 12,
		ShowHidden = 13
	}

	public enum DrillModeType : int
	{
		Disabled = 0,
		Expand = 8,
		Replace = 9,
		MemberSelect = 10
	}

	/// <summary>
	/// Failures are negative except the two writeback codes, which are positive, so a test for
	/// value &lt; 0 does not catch them.
	/// </summary>
	public enum ErrorCodeType : int
	{
		Success = 0,
		Timeout = -100,
		Interrupted = -101,
		ServerWarning = -102,
		ServerError = -103,
		BadParameter = -104,
		CantCommunicate = -105,
		InternalError = -106,
		WritebackRefreshError = 137,
		WritebackFocusError = 201
	}

	public enum FilterModeType : int
	{
		Siblings = 1,
		Children = 2,
		Descendants = 3,
		LeafSiblings = 4,
		LeafChildren = 5,
		LeafDescendants = 6,
		All = 7,
		Selected = 10,
		ChildrenAdoption = 11,
		SiblingsAdoption = 12,
		SiblingsInclusive = 13,
		SiblingsInclusiveAdoption = 14,
		AtGeneration = 15,
		LowestGeneration = 18,
		BaseMemberOnly = 19,
		LevelNotUsed = 99
	}

	public enum MemberDisplayType : int
	{
		Name = 0,
		Alias = 1,
		Auto = 2
	}

	public enum MemberSelectionModeType : int
	{
		/// <summary>
		/// Both markers sit below Self (0), so any value of 0 or more names a real selection mode.
		/// </summary>
		InvalidMark = -2,
		None = -1,
		Self = 0,
		Children = 1,
		Descendants = 2,
		Siblings = 3,
		SiblingsAndCousins = 4,
		Leaves = 5,
		ChildrenExclusive = 10,
		DescendantsExclusive = 11,
		LeavesInclusive = 12
	}

	public enum OmitMissingType : int
	{
		None = 0,
		ByRow = 1,
		ByColumn = 2
	}
}
