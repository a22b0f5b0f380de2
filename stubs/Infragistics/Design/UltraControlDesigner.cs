// Stand-in for the vendor designer base, written from the tree control's calls only.
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms.Design;

namespace Infragistics.Win
{
	/// <summary>
	/// Designer of the controls drawn by elements: it keeps one verb collection that a derived designer
	/// adds its verbs to, and lets clicks through where the control says so.
	/// </summary>
	public class UltraControlDesigner : ControlDesigner
	{
		private DesignerVerbCollection verbs;

		public override DesignerVerbCollection Verbs
		{
			get
			{
				if ( this.verbs == null )
					this.verbs = new DesignerVerbCollection();
				return this.verbs;
			}
		}

		protected override bool GetHitTest( Point point )
		{
			UltraControlBase control = this.Control as UltraControlBase;
			if ( control == null )
				return false;

			return control.IsPointDesignTimeActiveInternal( control.PointToClient( point ) );
		}
	}
}
