namespace Ixritra.PM.MemberSelection
{
    /// <summary>
    /// What a find searches in.
    /// </summary>
    public enum FindInOption
    {
        Names,
        Descriptions,
        Attributes
    }

    /// <summary>
    /// How the find string is matched.
    /// </summary>
    public enum FindTypeOption
    {
        NamesWildCard
    }
}
