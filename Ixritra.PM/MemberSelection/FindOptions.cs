/*
 * Holds search settings as public fields; strings default to empty and matching to
 * case-insensitive.
 */
namespace Ixritra.PM.MemberSelection
{
    public class FindOptions
    {
        public string FindString = string.Empty;
        /// <summary>
        /// Unassigned, this takes the enum's zero value.
        /// </summary>
        public FindInOption FindIn;
        public string AttributeName = string.Empty;
        public FindTypeOption FindType;
        public bool CaseSensitive = false;

        public FindOptions()
        {
        }
    }
}
