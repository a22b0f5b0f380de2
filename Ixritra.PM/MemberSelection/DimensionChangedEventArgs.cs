namespace Ixritra.PM.MemberSelection
{
    /// <summary>
    /// Event Args to be raised when Dimension is changed.
    /// </summary>
    public class DimensionChangedEventArgs
    {
        #region Private Members
        
        /// <summary>
        /// Set once in the constructor and never changed, so handlers all see the same name for one
        /// raise.
        /// </summary>
        private readonly string _dimensionUniqueName;
       
        #endregion

        #region Constructor

        /// <summary>
        /// DimensionChangedEventArgs Constructor
        /// </summary>
        public DimensionChangedEventArgs(string dimensionUniqueName)
        {
            // Stored as passed; null or empty is not rejected here.
            _dimensionUniqueName = dimensionUniqueName;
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
        
        #endregion
    }
}
