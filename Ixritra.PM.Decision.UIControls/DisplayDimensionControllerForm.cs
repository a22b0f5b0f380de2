/*
 * Shows a VBDimensionController in a dialog whose size tracks the control. The constructor
 * configures the control from its arguments and wires the control's SizeChanged event to a handler
 * that resizes the form. Once the control would pass the screen's height limit, the handler
 * switches the form to a sizable layout with the control docked. Pass-through properties expose
 * member-select settings and the control itself. Closing the form notifies the control's event
 * object.
 */
using Runtime = System.Runtime;
using System.Text;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace Ixritra.PM.Decision.UIControls
{
	/// <summary>
	/// Fixed-size dialog hosting a VBDimensionController. The form's client area follows the
	/// controller's size until the controller grows taller than the screen's working area allows.
	/// </summary>
	public class DisplayDimensionControllerForm : System.Windows.Forms.Form
	{
        private System.ComponentModel.Container components = null;
        private VBDimensionController _dimensionController;

		public DisplayDimensionControllerForm(VBDimensionController.AlignStyle align, DWServerWrapper dwServerWrapper, string viewName, string localeID)
		{
			// InitializeComponent creates the controller, so every assignment to it below depends
			// on this call coming first.
			InitializeComponent();
            if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft == true)
                    {
                        this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                        this.RightToLeftLayout = true;
                    }
			// Replaces the resource-loaded location, so the control starts at the form's top-left
			// corner.
			this._dimensionController.Location = new Point(0, 0);
			this._dimensionController.Alignment = align;
			this._dimensionController.IsAutoResize = true;
			// Subscribed after InitializeComponent, so the designer-assigned size does not reach
			// the handler. Any resize caused by the assignments below does reach it.
			this._dimensionController.SizeChanged += new System.EventHandler(this._dimensionController_SizeChanged);
			this._dimensionController.DWServerWrapper = dwServerWrapper;
			this._dimensionController.ViewName = viewName;
			this._dimensionController.LocaleIdentifier = localeID;
			this.Closed += DisplayDimensionControllerForm_Closed;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base Form disposal also disposes the controls in Controls, which include the
			// dimension controller.
			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DisplayDimensionControllerForm));
            this._dimensionController = new VBDimensionController();
            this.SuspendLayout();
            // 
            // _dimensionController
            // 
            this._dimensionController.AccessibleDescription = resources.GetString("_dimensionController.AccessibleDescription");
            this._dimensionController.AccessibleName = resources.GetString("_dimensionController.AccessibleName");
            this._dimensionController.Alignment = Ixritra.PM.Decision.UIControls.VBDimensionController.AlignStyle.Horizontal;
            this._dimensionController.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_dimensionController.Anchor")));
            this._dimensionController.AutomaticReload = true;
            this._dimensionController.AutoScroll = ((bool)(resources.GetObject("_dimensionController.AutoScroll")));
            this._dimensionController.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_dimensionController.AutoScrollMargin")));
            this._dimensionController.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_dimensionController.AutoScrollMinSize")));
            this._dimensionController.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_dimensionController.BackgroundImage")));
            this._dimensionController.DisplayAdHocCharts = false;
            this._dimensionController.DisplayAdHocOverViews = false;
            this._dimensionController.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_dimensionController.Dock")));
            this._dimensionController.Enabled = ((bool)(resources.GetObject("_dimensionController.Enabled")));
            this._dimensionController.Font = ((System.Drawing.Font)(resources.GetObject("_dimensionController.Font")));
            this._dimensionController.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_dimensionController.ImeMode")));
            this._dimensionController.InitialDataLoad = true;
            this._dimensionController.KeepAliveInterval = 300000;
            this._dimensionController.Location = ((System.Drawing.Point)(resources.GetObject("_dimensionController.Location")));
            this._dimensionController.MemberSelectExpandAll = true;
            this._dimensionController.MemberSelectReadOnlyMode = Ixritra.PM.Decision.UIControls.MemberSelect.MemberSelectReadOnlyMode.Unrestricted;
            this._dimensionController.MemberSelectTreeWidth = 0;
            this._dimensionController.Name = "_dimensionController";
            this._dimensionController.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_dimensionController.RightToLeft")));
            this._dimensionController.ServerTimeout = -1;
            this._dimensionController.Size = ((System.Drawing.Size)(resources.GetObject("_dimensionController.Size")));
            this._dimensionController.TabIndex = ((int)(resources.GetObject("_dimensionController.TabIndex")));
            this._dimensionController.TitleBarEnabled = false;
            this._dimensionController.TotalCustomButtonWidth = 0.3;
            this._dimensionController.ViewName = null;
            this._dimensionController.LocaleIdentifier = null;
            this._dimensionController.Visible = ((bool)(resources.GetObject("_dimensionController.Visible")));
            // 
            // DisplayDimensionControllerForm
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this._dimensionController);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimizeBox = false;
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "DisplayDimensionControllerForm";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.ResumeLayout(false);

        }
        #endregion

        private void _dimensionController_SizeChanged(object sender, System.EventArgs e)
        {
			Size size = this._dimensionController.Size;
			// The working area is taken from the display that holds most of the control, and it
			// leaves out areas such as the taskbar.
			System.Drawing.Rectangle workingArea = Screen.GetWorkingArea(this._dimensionController);
			
			// Keeps a 40-pixel margin below the working-area height. For example, a working area
			// 1040 high and a controller 1100 high give a client height of 1000.
			if (size.Height > (workingArea.Size.Height - 40))
			{
				// Unsubscribed first, so the size changes caused by the new ClientSize and
				// Dock.Fill do not re-enter here. From then on the form is user-sizable and the
				// controller fills it instead of resizing itself.
				this._dimensionController.SizeChanged -= new System.EventHandler(this._dimensionController_SizeChanged);
				this.ClientSize = new Size(size.Width, workingArea.Height - 40);
				this.FormBorderStyle = FormBorderStyle.Sizable;
				// Keeps the horizontal position and moves the form's top edge to screen Y 0, so
				// the taller form fits.
				this.Location = new Point(this.Location.X, 0);
				this._dimensionController.Dock = DockStyle.Fill;
				this.DimensionController.IsAutoResize = false;
			}
			else
			{
				// Below the limit the client area matches the control exactly, with no margin. For
				// example, a 600x400 controller gives a 600x400 client area.
				this.ClientSize = this._dimensionController.Size;
			}
		}

		/// <summary>
		/// These properties read and write the controller directly and keep no copy, so a change
		/// takes effect whenever it is made.
		/// </summary>
		public bool MemberSelectExpandAll
		{
			get
			{
				return(this._dimensionController.MemberSelectExpandAll);
			}
			set
			{
				this._dimensionController.MemberSelectExpandAll = value;
			}
		}

		public MemberSelect.MemberSelectReadOnlyMode MemberSelectReadOnlyMode
		{
			get
			{
				return(this._dimensionController.MemberSelectReadOnlyMode);
			}
			set
			{
				this._dimensionController.MemberSelectReadOnlyMode = value;
			}
		}

		public int MemberSelectTreeWidth
		{
			get
			{
				return(this._dimensionController.MemberSelectTreeWidth);
			}
			set
			{
				this._dimensionController.MemberSelectTreeWidth = value;
			}

		}

		public VBDimensionController DimensionController
		{
			get
			{
				return this._dimensionController;
			}
		}

		private void DisplayDimensionControllerForm_Closed(object sender, EventArgs e)
		{
            // Reports to the controller's events that the dimension configuration dialog has
            // closed.
            this._dimensionController.ControlEvents.OnDialogClosed(true, DialogType.DimensionConfiguration);
		}
	}
}
