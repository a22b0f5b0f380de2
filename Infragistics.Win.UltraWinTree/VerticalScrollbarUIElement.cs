using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinTree
{
    #region VerticalScrollbarUIElement

    /// <summary>
    /// The UIElement that corresponds to the UltraTree's vertical scroll bar.
    /// </summary>
    public class VerticalScrollbarUIElement : Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement
    {
        private UltraTree ultraTree;
		
        internal VerticalScrollbarUIElement(UIElement parent, Infragistics.Win.UltraWinScrollBar.ScrollBarInfo scrollInfo) : base (parent, scrollInfo)
        {}
		
        internal void initialize( UltraTree ultraTree )
        {
            // PrimaryContext must be the tree before mouse panning runs, or the code it reaches
            // cannot find the control and the scrollbars are not laid out.
            this.ultraTree = ultraTree;
            // UWT103
            // Set the PrimaryContext to the tree so when the user pans using mouse, bunch of
            // code which get referenced need to know what the associated control is. If you 
            // don't have it set as the primary context then it will throw an exception 
            // resulting it the scrollbars not being laid out properly.
            // 
            this.PrimaryContext = ultraTree;
        }

        /// <summary>
        /// Returns the Ultra Tree control
        /// </summary>
        public UltraTree UltraTree
        {
            get
            {
                return this.ultraTree;
            }
        }
    }

    #endregion VerticalScrollbarUIElement
}
