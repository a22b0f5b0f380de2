using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Design;

namespace Ixritra.PM.Decision.UIControls.VirtualGridSupport
{
    /// <summary>
    /// A strongly typed collection of RowOrCol objects.
    /// </summary>
    public class RowOrColumnCollection : System.Collections.CollectionBase 
    {
        /// <summary>
        /// Gets or sets the 
        /// <see cref="RowOrColumn"/></summary>
        public RowOrColumn this[int index] 
        { 
            // The cast cannot fail for items added through List, since OnValidate lets only
            // RowOrColumn instances in. An index outside 0 to Count-1 throws
            // ArgumentOutOfRangeException.
            get { return ((RowOrColumn)(List[index])); }
            // A non-RowOrColumn value cannot arrive through this typed setter, but a null value
            // can, and it is rejected by OnValidate before OnSet runs.
            set { List[index] = value; }
        }
        
        /// <summary>
        /// Appends a 
        /// <see cref="RowOrColumn"/> to the end of the collection.
        /// </summary>
        /// <param name="value"> An
        /// <see cref="RowOrColumn"/> to append to the end of the collection.
        /// </param>
        /// <returns>The position into which the new element was inserted.</returns>
        public int Add(RowOrColumn value) {return List.Add(value);}
        
        /// <summary>
        /// Returns the index of a 
        /// <see cref="RowOrColumn"/> in 
        /// the collection. Returns -1 if the value is not found in the collection.
        /// </summary>
        /// <param name="value">The <see cref="RowOrColumn"/> to locate in the collection.</param>
        /// <returns><para>The index of the <see cref="RowOrColumn"/> of 
        /// <paramref name="value"/> in the collection, if found; otherwise, -1.</para>
        /// </returns>
        public int IndexOf(RowOrColumn value) {return List.IndexOf(value);}
        
        /// <summary>
        /// Inserts a 
        /// <see cref="RowOrColumn"/> into the collection at the specified index.
        /// </summary>
        /// <param name="index"><para>The zero-based index at which 
        /// <paramref name="value"/> should be inserted.</para></param>
        /// <param name="value">The <see cref="RowOrColumn"/> to insert.</param>
        public void Insert(int index, RowOrColumn value) {List.Insert(index, value);}
        
        /// <summary>
        /// Removes a specific 
        /// <see cref="RowOrColumn"/> from the collection.
        /// </summary>
        /// <exception cref="ArgumentException"><para><paramref name="value"/> is not found in the Collection. </para></exception>
        /// <param name="value">The <see cref="RowOrColumn"/> to remove from the collection.</param>
        public void Remove(RowOrColumn value) {List.Remove(value);}
        
        /// <summary>
        /// Determines whether a 
        /// <see cref="RowOrColumn"/> is in the collection.
        /// </summary>
        /// <param name="value">The <see cref="RowOrColumn"/> to locate in the collection.</param>
        /// <returns><para><see langword="true"/> if <paramref name="value"/> is found in the collection; 
        /// otherwise, <see langword="false"/>.</para></returns>
        public bool Contains(RowOrColumn value) {return List.Contains(value);}
        
        /// <summary>
        /// Performs additional custom processes when validating a value.
        /// </summary>
        /// <param name="value">The object to validate.</param>
        /// <exception cref="ArgumentException"><paramref name="value"/> is not a <see cref="RowOrColumn"/>.</exception>
        protected override void OnInsert(int index, Object value) 
        {
            // OnValidate has already rejected anything that is not a RowOrColumn before this runs,
            // so the check here only matters if OnValidate is overridden again without calling
            // this version.
            if(!(value is RowOrColumn))
                throw new ArgumentException("The value must be of type Ixritra.PM.Decision.UIControls.VirtualGridSupport.RowOrColumn.", "value");
        }
        
        /// <summary>
        /// Performs additional custom processes when setting a value.
        /// </summary>
        /// <param name="index">The zero-based index at which <paramref name="oldValue"/> can be found.</param>
        /// <param name="oldValue">The value to replace with <paramref name="newValue"/>.</param>
        /// <param name="newValue">The new value of the element at <paramref name="index"/>.</param>
        /// <exception cref="ArgumentException"><paramref name="newValue"/> is not a <see cref="RowOrColumn"/>.</exception>
        protected override void OnSet(int index, Object oldValue, Object newValue) 
        {
            // The old value at the index is never checked. Only the incoming item has to be a
            // RowOrColumn, and the slot keeps its old value if this throws.
            if(!(newValue is RowOrColumn))
                throw new ArgumentException("The value must be of type Ixritra.PM.Decision.UIControls.VirtualGridSupport.RowOrColumn.", "newValue");
        }
        
        /// <summary>
        /// Performs additional custom processes when validating a value.
        /// </summary>
        /// <param name="value">The object to validate.</param>
        /// <exception cref="ArgumentException"><paramref name="value"/> is not a <see cref="RowOrColumn"/>.</exception>
        protected override void OnValidate(Object value) 
        {
            // CollectionBase calls OnValidate before OnInsert, OnSet, OnRemove and OnClear, so
            // this check runs on every write through List and also on Remove. Because the "is"
            // test is false for null, a null item is rejected here as well.
            if(!(value is RowOrColumn))
                throw new ArgumentException("The value must be of type Ixritra.PM.Decision.UIControls.VirtualGridSupport.RowOrColumn.");
        }
    }
}
