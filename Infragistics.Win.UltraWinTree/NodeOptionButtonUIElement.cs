using System;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Option button area UIElement.
	/// </summary>
	public class NodeOptionButtonUIElement : OptionButtonUIElement
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parent"></param>
		public NodeOptionButtonUIElement(UIElement parent) : base(parent)
		{
			this.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter; 
		}

		/// <summary>
		/// Fires the check events and checks the node's option button.
		/// </summary>
		protected override void OnClick()
		{
			// If button is already checked, do nothing.
			//
			if ( this.Node.OptionButtonCheckState != CheckState.Checked )
			{
				// Fire BeforeCheck.
				//
				BeforeCheckEventArgs beforeArgs = new BeforeCheckEventArgs( this.Node );
				// Handlers may cancel the check or change NewValue; the button is only checked
				// when NewValue is still Checked afterwards.
				beforeArgs.NewValue = CheckState.Checked;
				// Without a control no events fire and the click proceeds uncancelled.
				if ( this.Control != null )
					((UltraTree)this.Control).FireEvent(TreeEventIds.BeforeCheck, beforeArgs);
					
				// If cancelled, leave.
				//
				if ( beforeArgs.Cancel )
					return;
				else if ( beforeArgs.NewValue == CheckState.Checked )
				{
					// The base click runs before the group index is recorded, so listeners
					// notified of the change see the button already checked.
					base.OnClick();
					this.OnCheckStateChanged();
				}

				// Fire AfterCheck.
				//
				if ( this.Control != null )
				{
					// AfterCheck fires even when a handler changed NewValue away from Checked and
					// nothing was checked.
					NodeEventArgs args = new NodeEventArgs( this.Node );
					((UltraTree)this.Control).FireEvent(TreeEventIds.AfterCheck, args);
				}
			}	
		}

		/// <summary>
		/// Doesn't draw a focus rect.
		/// </summary>
		/// <param name="drawParames"></param>
		protected override void DrawFocus(ref UIElementDrawParams drawParames)
		{
			return;
		}

		/// <summary>
		/// Handles changes to the applicable node after clicking.
		/// </summary>
		private void OnCheckStateChanged()
		{
			// The parent collection keeps one checked index for its group, so checking this node
			// replaces whichever sibling was checked before.
			this.Node.ParentNodesCollection.CheckedOptionButtonIndex = this.Node.Index;
			this.Node.NotifyPropChange( PropertyIds.CheckedState, null );
		}

		/// <summary>
		/// Node property
		/// </summary>
		public UltraTreeNode Node 
		{
			get{ return (UltraTreeNode)this.GetContext( typeof(UltraTreeNode) ); }
		}

		/// <summary>
		/// Overridden because otherwise the BackColor of the parent will be drawn taking in consideration
		/// the OpaqueAlignment. This causes problems with ControlArea painting.
		/// </summary>
		/// <param name="drawParams"></param>
		protected override void DrawBackColor(ref UIElementDrawParams drawParams)
		{
			// Left empty so the parent's background, drawn with OpaqueAlignment in mind, does not
			// spill into the control area.
			return;//override to do nothing
		}

		/// <summary>
		/// This method is overridden to do nothing.
		/// </summary>
		/// <param name="drawParams"></param>
		protected override void DrawImageBackground(ref UIElementDrawParams drawParams)	
		{
			return;
		}


	}
}
