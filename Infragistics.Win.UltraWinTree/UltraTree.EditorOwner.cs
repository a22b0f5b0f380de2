using System.ComponentModel;
using System.Runtime.Serialization.Formatters;
using System.Windows.Forms;
using System.Drawing.Design;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Shared.Serialization;
using Infragistics.Win.UltraWinScrollBar;
using ScrollEventArgs = System.Windows.Forms.ScrollEventArgs;
using ScrollEventType = System.Windows.Forms.ScrollEventType;

namespace Infragistics.Win.UltraWinTree
{
	#region UltraTree



	/// <summary>
	/// The UltraTree control.
	/// </summary>
	public partial class UltraTree : Infragistics.Win.UltraControlBase, 
		Infragistics.Shared.IUltraLicensedComponent,
		ISelectionManager,
		ISupportInitialize,
		IScrollableControl,
		ISilentTextBoxOwner,
		IImageListProvider
	{
        #region UltraTreeEditorOwner

        // Sep 24th, 2005: Activation specific code: begin

        internal partial class UltraTreeEditorOwner : EmbeddableEditorOwnerBase
        {
			/// <summary>
			/// Ends the in-place edit only when focus has left to something outside the tree's
			/// active form; an EndEdit already under way is ignored so it is not re-entered.
			/// </summary>
			public override void OnEditorLostFocus( EmbeddableEditorBase editor )
            {
                // if lost focus due to EndEdit call, return
                //
                if ( this.tree.InEndEdit )
                    return;

                UltraTreeNode activeNode = this.tree.ActiveNode;


                if ( activeNode != null				&&
                     activeNode.IsEditing			&&
                      editor == activeNode.EditorResolved )
                {
	                // Defaults to showing, so if the form check throws the edit stays open rather
	                // than being cancelled.
	                bool showing = true;
	                try
	                {                            
		                showing = Utilities.IsActiveFormRelated( this.tree );
	                }
	                catch{}
					// EndEdit is called with false, so losing focus to another form does not
					// happen while editing carries on silently; it ends the edit.
					if(!showing)					
					this.tree.EndEdit(activeNode, false);												
                }
            }

			/// <summary>
			/// Lets the tree run its own BeginEdit when the editor starts editing by itself, so the
			/// tree's edit state and events stay in step; returning true lets the editor go ahead
			/// when the tree is already inside BeginEdit.
			/// </summary>
			protected override bool OnEditorBeforeEnterEditMode( EmbeddableEditorBase editor, EmbeddableUIElementBase element )
			{
				if ( !this.tree.InBeginEdit ) 
				{
					// take a look if the editor UI element belongs to our node.
					TreeNodeUIElement dataElem = 
						element.GetAncestor(typeof(TreeNodeUIElement)) as TreeNodeUIElement;

					if (dataElem != null ) 
					{
						// Only call BeginEdit if the current node's Control
						// is this tree control
						//
						UltraTreeNode node = dataElem.Node;
						// A node that belongs to another control is left alone, and the editor is
						// allowed to enter edit mode without the tree's BeginEdit.
						if (  node != null &&
							node.Control == this.tree )
							return this.tree.BeginEdit(dataElem.Node, true, false);
					}						
				}

				return true;
			}
			
			
			/// <summary>
			/// Passes the mouse down on to the parent element by default; a button press on a node
			/// starts editing here and stops the parent from starting it a second time.
			/// </summary>
			public override void OnEditorMouseDown( EmbeddableUIElementBase embeddableElem, EmbeddableMouseDownEventArgs e )
            {
                e.EatMessage             = false;
                e.NotifyParentElement    = true;

                if ( null != embeddableElem )
                {
					UltraTreeNode node = embeddableElem.OwnerContext as UltraTreeNode;

					if ( e.IsButton && null != node )
					{
						// call BeginEdit manually
						//
						this.tree.BeginEdit( node );

						// Since we call BeginEdit manually, we don't need to
						// have our parent element do it.
						//
						e.NotifyParentElement = false;
					}
				}
            }


			public override void OnEditorMouseUp( EmbeddableUIElementBase embeddableElem, EmbeddableMouseEventArgs e )
			{
			}

			public override void SetEditorContext( object ownerContext, object editorContext )
            {
                // set the tree node context property
                //
                UltraTreeNode node = UltraTreeEditorOwner.GetNode( ownerContext );
                    
                if ( node != null )
                    node.EditorContext = editorContext;
            }

			public override bool ShowHotkeyPrefix( object ownerContext )
			{
				return false;
			}

			public override bool WrapText( object ownerContext )
            {
                UltraTreeNode node = ownerContext as UltraTreeNode;

				// With no node context, text wraps; otherwise the node's resolved multiline
				// setting decides.
				return node == null || node.MultilineResolved;
            }

			public override bool UseDefaultEditorCursor( object ownerContext )
            {
                // Since we draw our own hot tracking we want the editor to always show
                // the normal arrow cursor
                //
                return false;
            }

            public override bool DesignMode
            {
                get
                {
                    return this.tree.IsDesignMode;
                }
            }

            /// <summary>
            /// Falls back to the tree-level editor when the context is not a node.
            /// </summary>
            public override EmbeddableEditorBase GetEditor( object ownerContext )
            {
                UltraTreeNode node = UltraTreeEditorOwner.GetNode( ownerContext );

                if ( null != node )
                    return node.EditorResolved;

                return this.tree.EditorResolved;
            }

			/// <summary>
			/// Returns null when the node has no UI element yet, for example when it is not in
			/// view.
			/// </summary>
			public override EmbeddableUIElementBase GetEditorElement( object ownerContext )
            {
                UIElement elem = null;

                // get the node
                UltraTreeNode node = UltraTreeEditorOwner.GetNode( ownerContext );

                // get the node's element
                if ( node != null )
                    elem = node.UIElement;

                if ( elem == null )
                    return null;

                // return the first embeddable ui element
                return elem.GetDescendant( typeof( EmbeddableUIElementBase ) ) as EmbeddableUIElementBase;
            }
        }

		// Sep 24th, 2005: Activation specific code: end

		#endregion UltraTreeEditorOwner
	}
	#endregion UltraTree
}
