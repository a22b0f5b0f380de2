// Stand-in for the vendor base library (Infragistics.Win), written from the tree control's calls only.
using System;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// An editor a control can show inside its own elements; the stand-in has no concrete editor, a
	/// control gets one from a control that provides it.
	/// </summary>
	public abstract class EmbeddableEditorBase
	{
		public abstract bool IsInEditMode { get; }

		/// <summary>True when the editor edits in a child control that can take focus.</summary>
		public abstract bool CanFocus { get; }

		public abstract bool Focused { get; }

		public virtual bool IsInputKey( Keys keyData )
		{
			return false;
		}

		/// <summary>
		/// Lists, in the property grid, the controls of the form that provide an editor.
		/// </summary>
		public class EmbeddableEditorControlConverter : System.ComponentModel.ReferenceConverter
		{
			public EmbeddableEditorControlConverter() : base( typeof( Control ) ) { }

			protected override bool IsValueAllowed( System.ComponentModel.ITypeDescriptorContext context, object value )
			{
				return value is IProvidesEmbeddableEditor;
			}
		}
	}

	/// <summary>A control that hands out an editor for others to embed.</summary>
	public interface IProvidesEmbeddableEditor
	{
		EmbeddableEditorBase Editor { get; }
	}

	/// <summary>A mouse message on an embedded editor's element.</summary>
	public class EmbeddableMouseEventArgs : EventArgs
	{
		private readonly MouseButtons button;
		private readonly int x;
		private readonly int y;

		public EmbeddableMouseEventArgs( MouseButtons button, int x, int y )
		{
			this.button = button;
			this.x = x;
			this.y = y;
		}

		public MouseButtons Button { get { return this.button; } }

		public int X { get { return this.x; } }

		public int Y { get { return this.y; } }
	}

	/// <summary>A mouse down on an embedded editor's element, and what should happen to it next.</summary>
	public class EmbeddableMouseDownEventArgs : EmbeddableMouseEventArgs
	{
		private readonly bool isButton;

		public EmbeddableMouseDownEventArgs( MouseButtons button, int x, int y, bool isButton ) : base( button, x, y )
		{
			this.isButton = isButton;
			this.NotifyParentElement = true;
		}

		/// <summary>True when the mouse went down on one of the editor's buttons.</summary>
		public bool IsButton { get { return this.isButton; } }

		/// <summary>True stops the editor from handling the message.</summary>
		public bool EatMessage;

		/// <summary>True passes the message on to the element's parent.</summary>
		public bool NotifyParentElement;
	}

	/// <summary>
	/// The owner side of an embedded editor: it tells the editor about the owner's object and hears
	/// what happens in the editor.
	/// </summary>
	public abstract class EmbeddableEditorOwnerBase
	{
		public event KeyEventHandler KeyDown;
		public event KeyPressEventHandler KeyPress;
		public event KeyEventHandler KeyUp;

		public virtual bool DesignMode { get { return false; } }

		public virtual EmbeddableEditorBase GetEditor( object ownerContext )
		{
			return null;
		}

		public virtual EmbeddableUIElementBase GetEditorElement( object ownerContext )
		{
			return null;
		}

		public virtual void SetEditorContext( object ownerContext, object editorContext )
		{
		}

		public virtual bool ShowHotkeyPrefix( object ownerContext )
		{
			return false;
		}

		public virtual bool WrapText( object ownerContext )
		{
			return false;
		}

		public virtual bool UseDefaultEditorCursor( object ownerContext )
		{
			return true;
		}

		public virtual void OnEditorLostFocus( EmbeddableEditorBase editor )
		{
		}

		/// <summary>Asked before the editor enters edit mode by itself; false keeps it out.</summary>
		protected virtual bool OnEditorBeforeEnterEditMode( EmbeddableEditorBase editor, EmbeddableUIElementBase element )
		{
			return true;
		}

		public virtual void OnEditorMouseDown( EmbeddableUIElementBase embeddableElem, EmbeddableMouseDownEventArgs e )
		{
		}

		public virtual void OnEditorMouseUp( EmbeddableUIElementBase embeddableElem, EmbeddableMouseEventArgs e )
		{
		}

		/// <summary>Passes a key the owner received on to the editor that listens.</summary>
		public void RaiseKeyDown( KeyEventArgs e )
		{
			KeyEventHandler handler = this.KeyDown;
			if ( handler != null )
				handler( this, e );
		}

		public void RaiseKeyPress( KeyPressEventArgs e )
		{
			KeyPressEventHandler handler = this.KeyPress;
			if ( handler != null )
				handler( this, e );
		}

		public void RaiseKeyUp( KeyEventArgs e )
		{
			KeyEventHandler handler = this.KeyUp;
			if ( handler != null )
				handler( this, e );
		}
	}
}
