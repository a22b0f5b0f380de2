/*
 * Keeps the tree's vertical and horizontal scroll bars in step with its visible nodes. Each Recalc
 * method runs only while its dirty flag is set. It first decides which bars are needed, then sets
 * range, page size and position; callers mark the bars dirty through the Set...Dirty methods.
 * Scroll events from either bar are passed straight on to the tree. The rectangle properties place
 * each bar inside the border, shortened by the other bar when that one is needed. The corner
 * square is reported only when both bar elements are marked shown.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// The tree's two scroll bars: whether each is needed, their ranges and places. The vertical
	/// position is the visible index of the top node, the horizontal one is in pixels.
	/// </summary>
	internal class TreeScrollbarControl
	{
		private readonly UltraTree tree;
		private readonly ScrollBarInfo verticalScroll = new ScrollBarInfo( Orientation.Vertical );
		private readonly ScrollBarInfo horizontalScroll = new ScrollBarInfo( Orientation.Horizontal );
		/// <summary>
		/// Both flags start true so the first Recalc call computes the ranges.
		/// </summary>
		private bool vDirty = true;
		private bool hDirty = true;
		private bool verticalShown;
		private bool horizontalShown;
		/// <summary>
		/// Set from outside through SetElementShown; these are separate from verticalShown and
		/// horizontalShown, which only record whether a bar is needed.
		/// </summary>
		private bool verticalElementShown;
		private bool horizontalElementShown;

		internal TreeScrollbarControl( UltraTree tree )
		{
			this.tree = tree;
			this.verticalScroll.Scroll += new ScrollEventHandler( this.OnVerticalScroll );
			this.horizontalScroll.Scroll += new ScrollEventHandler( this.OnHorizontalScroll );
		}

		internal ScrollBarInfo VerticalScroll { get { return this.verticalScroll; } }

		internal ScrollBarInfo HorizontalScroll { get { return this.horizontalScroll; } }

		internal int VScrollPosition
		{
			get { return this.verticalScroll.Value; }
			set { this.verticalScroll.Value = value; }
		}

		internal int HScrollPosition
		{
			get { return this.horizontalScroll.Value; }
			set
			{
				// The value read back after the set is compared with the old one, and only a real
				// change redoes the layout and repaints, since node rects are offset by this
				// value.
				int old = this.horizontalScroll.Value;
				this.horizontalScroll.Value = value;
				if ( old != this.horizontalScroll.Value )
				{
					this.tree.UIElement.DirtyChildElements();
					this.tree.Invalidate();
				}
			}
		}

		internal int LargeVerticalChange { get { return this.verticalScroll.LargeChange; } }

		internal bool IsVerticalShown { get { return this.verticalShown; } }

		internal bool IsHorizontalShown { get { return this.horizontalShown; } }

		internal void SetVScrollbarDirty( bool dirty )
		{
			this.vDirty = dirty;
		}

		internal void SetHScrollbarDirty( bool dirty )
		{
			this.hDirty = dirty;
		}

		internal void SetElementShown( ScrollBarType type, bool shown )
		{
			if ( type == ScrollBarType.vertical )
				this.verticalElementShown = shown;
			else
				this.horizontalElementShown = shown;
		}

		/// <summary>
		/// Decides which scroll bars are needed: each when the content is larger than the room left
		/// beside the other.
		/// </summary>
		private void ComputeShown()
		{
			bool oldVertical = this.verticalShown;
			bool oldHorizontal = this.horizontalShown;

			switch ( this.tree.Scrollable )
			{
				case Scrollbar.Hide:
					this.verticalShown = this.horizontalShown = false;
					break;
				case Scrollbar.Show:
					this.verticalShown = this.horizontalShown = true;
					break;
				default:
				{
					// Reading the visible nodes brings their scroll size up to date.
					ArrayList visibleNodes = this.tree.VisibleNodesArray;
					Size content = visibleNodes.Count == 0 ? Size.Empty : this.tree.VisibleNodesManager.ScrollSize;
					Rectangle inside = this.tree.InsideBorders;
					int vWidth = SystemInformation.VerticalScrollBarWidth;
					int hHeight = SystemInformation.HorizontalScrollBarHeight;

					bool vertical = content.Height > inside.Height;
					// A vertical bar narrows the room for content and a horizontal bar lowers it,
					// so each is checked against the space the other leaves. Example: inside
					// 100x100, content 90 high and 120 wide, bars 17: vertical is false at first,
					// horizontal is true, then 90 > 83 makes vertical true.
					bool horizontal = content.Width > inside.Width - ( vertical ? vWidth : 0 );
					if ( horizontal && !vertical )
						vertical = content.Height > inside.Height - hHeight;

					this.verticalShown = vertical;
					this.horizontalShown = horizontal;
					break;
				}
			}

			// The tree's elements are laid out again only when a bar is added or removed.
			if ( oldVertical != this.verticalShown || oldHorizontal != this.horizontalShown )
				this.tree.UIElement.DirtyChildElements( false );
		}

		/// <summary>Sets the vertical range: one step per visible node, a page being the nodes that fit at the end.</summary>
		internal void RecalcVScroll()
		{
			if ( !this.vDirty )
				return;
			this.vDirty = false;

			this.ComputeShown();

			ArrayList visibleNodes = this.tree.VisibleNodesArray;
			int height = this.tree.ViewableArea.Height;
			int fit = 0;
			int used = 0;

			// Counts, from the end, how many rows fit in the view, so the largest position shows a
			// full last page. Example: height 100 with the last rows each 30 high fits three,
			// since the fourth would make 120.
			for ( int i = visibleNodes.Count - 1; i >= 0; i-- )
			{
				used += ( (UltraTreeNode)visibleNodes[i] ).ItemHeightResolvedWithSpacing;
				if ( used > height )
					break;
				fit++;
			}

			this.verticalScroll.Minimum = 0;
			// The maximum is the last visible index; with no nodes it is 0 and LargeChange stays
			// at least 1.
			this.verticalScroll.Maximum = Math.Max( 0, visibleNodes.Count - 1 );
			this.verticalScroll.LargeChange = Math.Max( 1, fit );
			this.verticalScroll.SmallChange = 1;

			UltraTreeNode top = this.tree.TopNode;
			// The position follows the tree's top node rather than the bar's old value, falling
			// back to 0 when there is no top node in the list.
			this.verticalScroll.Value = top != null && top.VisibleIndex >= 0 ? top.VisibleIndex : 0;
		}

		/// <summary>Sets the horizontal range: the widest node against the width in view.</summary>
		internal void RecalcHScroll()
		{
			if ( !this.hDirty )
				return;
			this.hDirty = false;

			this.ComputeShown();

			int width = Math.Max( 1, this.tree.ViewableArea.Width );
			int content = this.tree.VisibleNodesManager.ScrollSize.Width;

			this.horizontalScroll.Minimum = 0;
			this.horizontalScroll.Maximum = Math.Max( 0, content - 1 );
			this.horizontalScroll.LargeChange = width;
			// One small step is one indent level wide, and at least one pixel.
			this.horizontalScroll.SmallChange = Math.Max( 1, this.tree.Indent );

			// Without a horizontal bar the view snaps back to the left edge.
			if ( !this.horizontalShown )
				this.horizontalScroll.Value = 0;
			else
				this.horizontalScroll.Value = this.horizontalScroll.Value;
		}

		internal Rectangle VScrollRect
		{
			get
			{
				Rectangle inside = this.tree.InsideBorders;
				int width = SystemInformation.VerticalScrollBarWidth;
				// Shortened by the horizontal bar's height when that bar is needed, so the two
				// bars do not overlap.
				int height = inside.Height - ( this.horizontalShown ? SystemInformation.HorizontalScrollBarHeight : 0 );
				return new Rectangle( inside.Right - width, inside.Top, width, Math.Max( 0, height ) );
			}
		}

		internal Rectangle HScrollRect
		{
			get
			{
				Rectangle inside = this.tree.InsideBorders;
				int height = SystemInformation.HorizontalScrollBarHeight;
				int width = inside.Width - ( this.verticalShown ? SystemInformation.VerticalScrollBarWidth : 0 );
				return new Rectangle( inside.Left, inside.Bottom - height, Math.Max( 0, width ), height );
			}
		}

		/// <summary>
		/// Uses the element flags, not the needed flags, so the corner square follows the bar
		/// elements actually shown.
		/// </summary>
		internal bool ShowIntersectionElement
		{
			get { return this.verticalElementShown && this.horizontalElementShown; }
		}

		internal Rectangle IntersectionElementRect
		{
			get
			{
				Rectangle inside = this.tree.InsideBorders;
				int width = SystemInformation.VerticalScrollBarWidth;
				int height = SystemInformation.HorizontalScrollBarHeight;
				return new Rectangle( inside.Right - width, inside.Bottom - height, width, height );
			}
		}

		/// <summary>Scrolls as a click on the vertical scroll bar would.</summary>
		internal void ScrollVertical( ScrollEventType type )
		{
			// The range is updated first, so the scroll starts from the current value within an
			// up-to-date range.
			this.RecalcVScroll();
			this.verticalScroll.PerformScroll( type, this.verticalScroll.Value );
		}

		internal void ScrollHorizontal( ScrollEventType type )
		{
			this.RecalcHScroll();
			this.horizontalScroll.PerformScroll( type, this.horizontalScroll.Value );
		}

		internal void OnVerticalScroll( object sender, ScrollEventArgs e )
		{
			this.tree.OnVerticalScroll( e );
		}

		internal void OnHorizontalScroll( object sender, ScrollEventArgs e )
		{
			this.tree.OnHorizontalScroll( e );
		}
	}
}
