namespace Ixritra.PM.Decision.UIControls
{
    /// <summary>
    /// Summary description for Public.
    /// </summary>
    public class MemberSelect
    {
        public MemberSelect()
        {
        }

        /// <summary>
        /// Where for a find
        /// </summary>
        public enum FindWhereOption
        {
            Anywhere,
            Beginning,
            End,
            BeginningAndEnd,
            Exactly,
            SoundsLike
        }

        /// <summary>
        /// What to find in
        /// </summary>
        public enum FindInOption
        {
            Names,
            Descriptions,
            Attributes
        }

        /// <summary>
        /// The purpose of the dialog
        /// </summary>
        public enum MemberSelectMode
        {
            OffGrid,
            OnGrid,
            Custom
        }

        /// <summary>
        /// Maximum read-only permissions
        /// </summary>
        public enum MemberSelectReadOnlyMode
        {
            Unrestricted,
            UnrestrictedWithIndicator,
            UnrestrictedWithIndicatorByDatasourceOnly,
            RestrictedByDatasourceOnly
        }

        /// <summary>
        /// Selection state
        /// </summary>
        public enum MemberSelectSelectionMode
        {
            SingleSelect,
            MultipleSelect
        }

        /// <summary>
        /// Return value from the Member Select dialog
        /// </summary>
		public enum Result
        {
            Success,
            Cancel,
            Fail
        }
    }
}
