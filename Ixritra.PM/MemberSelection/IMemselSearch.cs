using System.Collections.Generic;
using System.Data;

namespace Ixritra.PM.MemberSelection
{
    /// <summary>
    /// Find service used by the find tool strip of MemSelControl.
    /// </summary>
    public interface IMemselSearch
    {
        bool FindInNamesSupported { get; }

        bool FindInDescriptionsSupported { get; }

        bool FindInAttributesSupported { get; }

        /// <summary>
        /// Returns the matching members (MEMBER_UNIQUE_NAME, MEMBER_CAPTION, ATTRIBUTE_NAME,
        /// ATTRIBUTE_VALUE, ANCESTOR_NAMES) of the given hierarchy; currentMembers is the members
        /// table the control shows.
        /// </summary>
        DataTable Find(string currentDimensionName, string currentHierarchyName, DataTable currentMembers, FindOptions findOptions);

        /// <summary>
        /// Returns the attribute names that a find in attributes can search in.
        /// </summary>
        List<string> GetAttributes(string currentDimensionName);
    }
}
