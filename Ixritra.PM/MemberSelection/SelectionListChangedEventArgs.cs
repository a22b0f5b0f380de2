/*
 * Holds one change to a selection list as values fixed at construction: a flag telling whether an
 * item was added, the dimension, hierarchy and member it concerns with the member's caption, and
 * level and inclusion options. The constructor copies each argument into a readonly field, and
 * each property only returns its field. A receiver therefore sees the values exactly as the raiser
 * passed them and cannot change them.
 */
using System.Collections.Generic;

namespace Ixritra.PM.MemberSelection
{
    /// <summary>
    /// Event Args to be raised when Selection List is changed.
    /// </summary>
    public class SelectionListChangedEventArgs
    {
        #region Private Members
        
        /// <summary>
        /// Set from itemAdded; the name, caption and option fields are stored alongside it whatever
        /// its value.
        /// </summary>
        private readonly bool _itemAdded;
      
        private readonly string _dimensionUniqueName;
        
        private readonly string _hierarchyUniqueName;
      
        private readonly string _memberUniqueName;
     
        private readonly string _memberCaption;
     
        /// <summary>
        /// Neither level count is checked, so zero or negative values are kept as given.
        /// </summary>
        private readonly int _numLevels;
      
        private readonly int _skipLevels;
      
        /// <summary>
        /// The two flags are stored independently of each other and of the level counts; the
        /// constructor rejects no combination.
        /// </summary>
        private readonly bool _includeBase;
      
        private readonly bool _excludeSelection;
     
        #endregion

        #region Constructor

        /// <summary>
        /// SelectionListChangedEventArgs Constructor
        /// </summary>
        public SelectionListChangedEventArgs(bool itemAdded, string dimensionUniqueName, string hierarchyUniqueName, string memberUniqueName, string memberCaption,
                                      int numLevels, int skipLevels, bool includeBase, bool excludeSelection)
        {
            // Arguments are stored without validation, so a null name or caption stays null and
            // its property returns null.
            _itemAdded = itemAdded;
            _dimensionUniqueName = dimensionUniqueName;
            _hierarchyUniqueName = hierarchyUniqueName;
            _memberUniqueName = memberUniqueName;
            _memberCaption = memberCaption;
            _numLevels = numLevels;
            _skipLevels = skipLevels;
            _includeBase = includeBase;
            _excludeSelection = excludeSelection;
        }
        #endregion
      
        #region Properties

        /// <summary>
        /// Item Added.
        /// </summary>
        public bool ItemAdded
        {
            get { return _itemAdded; }
        }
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
            get { return _memberCaption; }
        }
        /// <summary>
        /// Number of Levels.
        /// </summary>
        public int NumLevels
        {
            get { return _numLevels; }
        }
        /// <summary>
        /// Skip Levels.
        /// </summary>
        public int SkipLevels
        {
            get { return _skipLevels; }
        }
        /// <summary>
        /// Include Base.
        /// </summary>
        public bool IncludeBase
        {
            get { return _includeBase; }
        }
        /// <summary>
        /// ExcludeSelection.
        /// </summary>
        public bool ExcludeSelection
        {
            // Like every getter here, this returns the stored field without computing anything.
            get { return _excludeSelection; }
        }


        #endregion
    }
}
