/*
 * Adds a single design-time verb to UltraTree controls that opens a dialog for loading or saving
 * the tree's configuration. The Verbs getter creates the verb lazily on its first read and adds it
 * to the base collection. Both the Verbs getter and Initialize route through
 * SetVerbsEnabledStatus, which enables the verb only when the component is not inherited.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Drawing.Drawing2D;


using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTree;
namespace Infragistics.Win.UltraWinTree.Design
{
    #region UltraTreeDesigner

    /// <summary>
    /// UltraTreeDesigner class definition.
    /// </summary>
    /// <remarks>
    /// <para class="body">
    /// The UltraTreeDesigner class provides
    /// designtime logic for UltraTree controls.
    /// </para>
    /// </remarks>
    /// 
    public class UltraTreeDesigner : UltraControlDesigner
    {
        #region Member variables

        /// <summary>
        /// Set on the first Verbs read whatever the component type, so the verb is added at most
        /// once and a component that is not an UltraTree never gets it.
        /// </summary>
        private bool verbsAdded;
        private System.ComponentModel.Design.DesignerVerb verbLoadSaveConfiguration	= null;

        #endregion //Member variables

        #region Verbs

        public override DesignerVerbCollection Verbs
        {
            get
            {
                DesignerVerbCollection verbs = base.Verbs;

                if( !this.verbsAdded && verbs != null )
                {

					if( this.Component is UltraTree )
					{
						this.verbLoadSaveConfiguration	= new DesignerVerb( SR.GetString("DesigntimeVerbLoadSaveConfiguration"), new EventHandler( this.LoadSaveConfiguration ) );
						verbs.Add( this.verbLoadSaveConfiguration );	
					}
                   
                    this.verbsAdded = true;
                }

				// Runs on every read, so the verb's enabled state is refreshed each time the host
				// asks for verbs.
				this.SetVerbsEnabledStatus( this.Component as UltraTree );

                return verbs;
            }
        }

		
		/// <summary>
		/// Called by the framework to intialize the designer.
		/// </summary>
		/// <param name="component">Component to initialize from.</param>
		public override void Initialize( System.ComponentModel.IComponent component )
		{			
			base.Initialize( component );

			

			UltraTree tree = component as UltraTree;

			// If Verbs has not been read yet, the verb is still null and this call returns without
			// effect; the Verbs getter repeats it later.
			this.SetVerbsEnabledStatus( tree );			
		}			
		/// <summary>
		/// Loads/Saves the tree's configuration
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void LoadSaveConfiguration( object sender, EventArgs e )
		{
			// The cast below throws if the component is not an UltraTree; that and any exception
			// from the dialog are caught and dropped, so the verb handler returns quietly.
			try
			{				
				UltraTree ultraTree = (UltraTree)this.Component;

				LoadSaveDialog loadSaveDialog = new LoadSaveDialog( ultraTree );
				
				if( ultraTree != null)	
				{
					loadSaveDialog.ShowDialog( ultraTree );				
				}
				else
				{
					loadSaveDialog.ShowDialog();				
				}
			}
			catch ( System.Exception )
			{				
			}		
		}

		private void SetVerbsEnabledStatus( UltraTree tree )
		{
			
			if ( this.verbLoadSaveConfiguration == null )
				return;//Do Nothing

			if (tree == null )
				return;

			// Disabled when the component is inherited and enabled otherwise.
			this.verbLoadSaveConfiguration.Enabled = !this.Inherited;			 
			 
		}
        #endregion //Verbs
    }

    #endregion //UltraTreeDesigner
}
