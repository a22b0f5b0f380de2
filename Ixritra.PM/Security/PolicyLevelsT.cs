namespace Ixritra.PM.Security
{
    // Summary:
    //     Identifies the level for a code permission grant set. Callers that want
    //     to examine the grant set must specify this level.
    //
    public enum PolicyLevelsT : int
    {
        // Summary:
        //     The enterprise level.
        Enterprise = 0,
        // Summary:
        //     The machine level.
        Machine = 1,
        // Summary:
        //     The user level.
        User = 2,
    }
}
