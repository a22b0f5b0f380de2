/*
 * Gathers upper-case string keys for member fields such as unique name, caption, parent and key,
 * so that callers share one spelling.
 */
namespace Ixritra.PM.MemberSelection
{
    public struct MembersTable
    {
        public const string Member_Unique_Name = "MEMBER_UNIQUE_NAME";
        public const string Member_Caption = "MEMBER_CAPTION";
        public const string Parent_Unique_Name = "PARENT_UNIQUE_NAME";
        public const string Children_Cardinality = "CHILDREN_CARDINALITY";
        public const string Not_Selectable = "NOT_SELECTABLE";
        public const string Grayed = "GRAYED";
        /// <summary>
        /// Description and Name leave out the MEMBER_ prefix that their values keep.
        /// </summary>
        public const string Description = "MEMBER_DESCRIPTION";
        public const string Name = "MEMBER_NAME";
        public const string DescendantExtent = "DESCENDANT_EXTENT";
        public const string Member_Key = "MEMBER_KEY";
    }
}
