namespace Ixritra.PM.MemberSelection
{
    /// <summary>
    /// Event Args to be raised when SingleSelectionApplied flag is changed.
    /// </summary>
    public class SingleSelectionAppliedEventArgs
    {
        #region Private Members
        
        /// <summary>
        /// Identifies the one member picked in single selection, with its dimension and hierarchy.
        /// </summary>
        private readonly string _dimensionUniqueName;
    
        private readonly string _hierarchyUniqueName;
        
        private readonly string _memberUniqueName;
        
        /// <summary>
        /// Caption is kept beside the unique name so handlers can show it without another lookup.
        /// </summary>
        private readonly string _memberCaption;
      
        #endregion

        #region Constructor

        /// <summary>
        /// SingleSelectionAppliedEventArgs Constructor
        /// </summary>
        public SingleSelectionAppliedEventArgs(string dimensionUniqueName, string hierarchyUniqueName, string memberUniqueName, string memberCaption)
        {
            // Values are stored unchecked; null names or caption pass straight through to
            // handlers.
            _dimensionUniqueName = dimensionUniqueName;
            _hierarchyUniqueName = hierarchyUniqueName;
            _memberUniqueName = memberUniqueName;
            _memberCaption = memberCaption;
        }
        #endregion
      
        #region Properties

        /// <summary>
        /// Dimension Unique Name.
        /// </summary>
        public string DimensionUniqueName
        {
            get { return _dimensionUniqueName; }
        }
        /// <summary>
        /// Hierarchy Unique Name.
        /// </summary>
        public string HierarchyUniqueName
        {
            get { return _hierarchyUniqueName; }
        }
        /// <summary>
        /// Member Unique Name.
        /// </summary>
        public string MemberUniqueName
        {
            get { return _memberUniqueName; }
        }
        /// <summary>
        /// Member Caption.
        /// </summary>
        public string MemberCaption
        {
            // Read-only like the other properties, so every handler of one raise sees the same
            // member.
            get { return _memberCaption; }
        }
        #endregion
    }
}
