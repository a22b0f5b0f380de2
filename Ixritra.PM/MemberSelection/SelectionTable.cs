/*
 * Holds upper-case string keys for a selection: dimension, hierarchy and member with their
 * captions, level settings, base inclusion, exclusion and keyword.
 */
namespace Ixritra.PM.MemberSelection
{
    public struct SelectionTable
    {
        public const string Dimension = "DIMENSION";
        public const string Dimension_Caption = "DIMENSION_CAPTION";
        public const string Hierarchy = "HIERARCHY";
        public const string Hierarchy_Caption = "HIERARCHY_CAPTION";
        public const string Member = "MEMBER";
        /// <summary>
        /// This has the same value as MembersTable.Member_Caption, so both tables use one caption
        /// key.
        /// </summary>
        public const string Member_Caption = "MEMBER_CAPTION";
        public const string Num_Levels = "NUM_LEVELS";
        public const string Skip_Levels = "SKIP_LEVELS";
        public const string Include_Base = "INCLUDE_BASE";
        public const string Exclude_Selection = "EXCLUDE_SELECTION";
        public const string Keyword = "KEYWORD";
    }
}
