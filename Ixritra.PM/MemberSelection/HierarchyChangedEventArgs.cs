namespace Ixritra.PM.MemberSelection
{
    /// <summary>
    /// Event Args to be raised when Hierarchy is changed.
    /// </summary>
    public class HierarchyChangedEventArgs
    {
        #region Private Members
        
        private readonly string _hierarchyUniqueName;
     
        /// <summary>
        /// Paired with the hierarchy name so a handler knows the owning dimension without a lookup.
        /// </summary>
        private readonly string _dimensionUniqueName;
       
        #endregion

        #region Constructor

        /// <summary>
        /// HierarchyChangedEventArgs Constructor
        /// </summary>
        public HierarchyChangedEventArgs(string hierarchyUniqueName, string dimensionUniqueName)
        {
            // Neither name is checked; null or empty reaches handlers as given.
            _hierarchyUniqueName = hierarchyUniqueName;
            _dimensionUniqueName = dimensionUniqueName;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Hierarchy Unique Name.
        /// </summary>
        public string HierarchyUniqueName
        {
            get { return _hierarchyUniqueName; }
        }
        /// <summary>
        /// Dimension Unique Name.
        /// </summary>
        public string DimensionUniqueName
        {
            get { return _dimensionUniqueName; }
        }

        #endregion
    }
}
