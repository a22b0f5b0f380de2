using System.Data;

namespace Ixritra.PM.MemberSelection
{
    /// <summary>
    /// Supplies the members that MemSelControl shows. Implemented by the client of a server.
    /// </summary>
    public interface IMemselQuery
    {
        /// <summary>
        /// Returns the members of the member sets described by the rows of memberSet (a table shaped
        /// like MemSelControl.GetEmptySelectionTable). A row with an empty MEMBER and NUM_LEVELS -1
        /// stands for a whole hierarchy; a row with a MEMBER is resolved by NUM_LEVELS,
        /// SKIP_LEVELS and INCLUDE_BASE. The result has the MembersTable columns.
        /// </summary>
        DataTable GetMembers(string connectionString, string schema, DataTable memberSet);
    }
}
