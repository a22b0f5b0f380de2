/*
 * Shows a dimension controller window and a member selection dialog to COM clients for one named
 * view served by a DWServerWrapper, and passes the changes made in them on as COM events tagged
 * with that view name. DoDisplayDimensionController opens the controller without blocking, places
 * it at a position kept in per-user isolated storage, and hands its control events to handlers
 * here. Closing it saves the position, removes those handlers, disposes the form and raises
 * OnDimControllerDialogClosed. Both the controller's member-select request and
 * DoDisplayMemberSelectDialog reach DisplayMemberSelect, which reads the read-only mode that each
 * entry point stores in _memberSelectReadOnlyMode first. Applying a selection switches the
 * dimension's drill mode off and back through the server's Dimensions dataset.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using Ixritra.PM.Decision.UIControls;
using System.IO.IsolatedStorage;
using System.Drawing;
using Ixritra.PM.Diagnostics;

using System.Windows.Forms;

namespace Ixritra.PM.Decision.DWObjects
{
    /// <summary>
    /// COM clients receive the public events below through IDimControllerWrapperEvents, and
    /// AutoDual exposes the public methods on a class interface.
    /// </summary>
    [System.Runtime.InteropServices.ComSourceInterfaces(typeof(IDimControllerWrapperEvents))]
    [Guid("90CB07B8-0430-4ff8-AF03-47587D25D573")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
	public class DimControllerWrapper
	{

        /// <summary>
        /// Together these form the isolated storage path "DimControllerWrapper/config.bin" that
        /// holds the controller window's last screen position.
        /// </summary>
        private const string STORAGE_DIRECTORY_NAME = "DimControllerWrapper";
        private const string STORAGE_FILE_NAME = "config.bin";

        private const int DW_OFF=0;
        private const int DW_DOWN=1;
        private const int DW_ACROSS=2;

        private const string UNRESTRICTED = "unrestricted";
        private const string UNRESTRICTEDWITHINDICATOR = "unrestrictedwithindicator";
        private const string RESTRICTEDBYDATASOURCEONLY = "restrictedbydatasourceonly";
        private const string UNRESTRICTEDWITHINDICATORBYDATASOURCEONLY = "unrestrictedwithindicatorbydatasourceonly";

        /// <summary>
        /// All server access goes through this wrapper: dimension queries, dataset updates and the
        /// member selection engines; both display methods throw if it is null.
        /// </summary>
        private Ixritra.PM.Decision.UIControls.DWServerWrapper _dwServerWrapper;
        private string _viewname;
        /// <summary>
        /// Set by DoDisplayDimensionController and cleared when that form closes; it is also used
        /// as the owner of the member selection dialog.
        /// </summary>
        private DisplayDimensionControllerForm _dimControllerForm;
        /// <summary>
        /// Shared state: written by both public display methods and read later by
        /// DisplayMemberSelect to decide which selection limits the dialog enforces.
        /// </summary>
        private MemberSelect.MemberSelectReadOnlyMode _memberSelectReadOnlyMode;



        [DllImport("user32.dll", EntryPoint="FindWindow")]
        public static extern IntPtr FindWindow(String sClassName, String sAppName);

        /// <summary>
        /// Each COM event below is raised only when at least one handler is attached, and each
        /// passes _viewname so the client knows which view changed.
        /// </summary>
        public delegate void DimensionMovedComEventHandler(string viewName, string dimension, int position, int nestLevel,int dimGroup);
        public event DimensionMovedComEventHandler OnDimensionMoved;

        public delegate void DimensionsSwappedComEventHandler(string viewName, string dimension1, string dimension2);
        public event DimensionsSwappedComEventHandler OnDimensionsSwapped;

        public delegate void DimensionInUseChangedComEventHandler(string viewName, string dimension, bool inUse);
        public event DimensionInUseChangedComEventHandler OnDimensionInUseChanged;

        /// <summary>
        /// Occurs when the dimension controller dialog is closed.
        /// </summary>
        public delegate void DimControllerDialogClosedComEventHandler();
        public event DimControllerDialogClosedComEventHandler OnDimControllerDialogClosed;

        /// <summary>
        /// Occurs when the dimension controller is used to change the member
        /// selection of an On grid member.
        /// </summary>
        public delegate void OnGridMemberChangedComEventHandler(string viewName);
        public event OnGridMemberChangedComEventHandler OnOnGridMemberChanged;

        /// <summary>
        /// Occurs when the dimension controller is used to change the local slice
        /// of a dimension in an off grid member.
        /// </summary>
        public delegate void OffGridMemberChangedComEventHandler(string viewName, string dimensionUniqueName);
        public event OffGridMemberChangedComEventHandler OnOffGridMemberChanged;

        /// <summary>
        /// Both values are stored as given; a null server wrapper is only caught later, when a
        /// display method is called.
        /// </summary>
        public DimControllerWrapper(DWServerWrapper dwServerWrapper,
            string ViewName)
        {
            _dwServerWrapper = dwServerWrapper;
            _viewname = ViewName;
        }


        /// <summary>
        /// The form is shown without blocking, so this returns at once and the moves, swaps and
        /// close arrive later as events; LocaleID is accepted but not read.
        /// </summary>
        public void DoDisplayDimensionController(string MemberSelectReadOnlyMode,int LocaleID)
        {
            //get the window handle of the main excel window
            //note that index.exe only supports excel, so as long as XLMAIN is supported here that's all thats required
            IntPtr handle = IntPtr.Zero;
            // FindWindow returns IntPtr.Zero when no XLMAIN window exists, which leads to the
            // unowned Show below.
            try
            {
                handle = FindWindow("XLMAIN", null);
            }
            catch (TypeLoadException)
            {
                // without user32 (Mono on Linux) there is no Excel window to own the form
            }

            // The window lookup runs before this check, so a missing server wrapper is reported
            // only after it.
            if (_dwServerWrapper == null)
            {
                throw new System.InvalidOperationException("You must set the dwserverwrapper to a valid object before displaying the dimension controller.");
            }
            
            // Throws ArgumentException for an unrecognised mode string before any form is created.
            _memberSelectReadOnlyMode = this.GetMemberSelectReadOnlyMode(MemberSelectReadOnlyMode);
            _dimControllerForm = new DisplayDimensionControllerForm(Ixritra.PM.Decision.UIControls.VBDimensionController.AlignStyle.Vertical, 
                _dwServerWrapper, this._viewname,"");

            _dimControllerForm.MemberSelectReadOnlyMode = _memberSelectReadOnlyMode;

            // Returns (50,50) when no valid saved position exists; Manual start position is needed
            // so the form uses this Location instead of one chosen by Windows.
            System.Drawing.Point p = RestoreFormCoordinates();
            _dimControllerForm.StartPosition = FormStartPosition.Manual;
            _dimControllerForm.Location = p;

            // Each handler forwards the control's event with the view name attached; the four
            // subscriptions are removed again in ControlEvents_DialogClosed.
            _dimControllerForm.DimensionController.ControlEvents.DimensionMoved += 
                new Ixritra.PM.Decision.UIControls.DimensionMovedEventHandler(this.ControlEvents_DimensionMoved);
            _dimControllerForm.DimensionController.ControlEvents.DimensionSwapped += 
                new Ixritra.PM.Decision.UIControls.DimensionsSwappedEventHandler(this.ControlEvents_DimensionSwapped);
            _dimControllerForm.DimensionController.ControlEvents.DimensionInUseChanged += 
                new Ixritra.PM.Decision.UIControls.DimensionInUseChangedEventHandler(this.ControlEvents_DimensionInUseChanged);
            _dimControllerForm.DimensionController.ControlEvents.DialogClosed +=
                new Ixritra.PM.Decision.UIControls.DialogClosedEventHandler(this.ControlEvents_DialogClosed);

            // Lets the controller's member-select action open the selection dialog through this
            // class, with the same read-only mode.
            _dimControllerForm.DimensionController.DisplayMemberSelect += 
                new DisplayMemberSelectEventHandler(this.DimensionController_DisplayMemberSelect);

	    // Owning the form by the Excel window keeps it tied to that window; without a handle it is
	    // shown as a free window.
	    if(handle != IntPtr.Zero)
	      {
		NativeWindow win = NativeWindow.FromHandle(handle);
		_dimControllerForm.Show(win);
	      }
	    else
	      {
		_dimControllerForm.Show();
	      }
        }

        /// <summary>
        /// MemberSelectMode 0 means off grid and any other number means on grid; LocaleID is not
        /// read.
        /// </summary>
        public void DoDisplayMemberSelectDialog(int MemberSelectMode, string dimensionUniqueName, string MemberSelectReadOnlyMode, int LocaleID)
        {
            if (_dwServerWrapper == null)
            {
                throw new System.InvalidOperationException("You must set the dwserverwrapper to a valid object before displaying the member select dialog.");
            }

            this._memberSelectReadOnlyMode = this.GetMemberSelectReadOnlyMode(MemberSelectReadOnlyMode);
            Ixritra.PM.Decision.UIControls.MemberSelect.MemberSelectMode mode = this.GetMemberSelectMode(MemberSelectMode);

            this.DisplayMemberSelect(dimensionUniqueName, mode);
        }

        /// <summary>
        /// Errors from the dialog are logged and shown in a message box instead of being thrown
        /// back into the controller's event code.
        /// </summary>
        private void DimensionController_DisplayMemberSelect(object sender, DisplayMemberSelectEventArgs e)
        {
            try
            {
                this.DisplayMemberSelect(e.DimensionUniqueName, e.MemberSelectMode);
            }
            catch (System.Exception ex)
            {
                TraceFormat.Error("An error occurred displaying member selection from dimension controller. " + ex.Message + "\n" + ex.StackTrace);
                System.Windows.Forms.MessageBox.Show(ex.Message);
                // Skips the reload below, so the controller keeps what it showed before the failed
                // attempt.
                return;
            }

            // After an off-grid selection the controller is reloaded so it shows the new local
            // slice; the cast assumes the sender is a VBDimensionController.
            if (sender != null && e.MemberSelectMode == Ixritra.PM.Decision.UIControls.MemberSelect.MemberSelectMode.OffGrid)
            {
                ((Ixritra.PM.Decision.UIControls.VBDimensionController)sender).Reload();
            }
        }

        /// <summary>
        /// The position must be read before Dispose; removal with new delegate instances works
        /// because delegates compare equal by target and method.
        /// </summary>
        private void ControlEvents_DialogClosed(object sender, DialogClosedEventArgs e)
        {
            this.SaveFormCoordinates(_dimControllerForm.Location);
            _dimControllerForm.DimensionController.ControlEvents.DimensionMoved -=
                new Ixritra.PM.Decision.UIControls.DimensionMovedEventHandler(this.ControlEvents_DimensionMoved);
            _dimControllerForm.DimensionController.ControlEvents.DimensionSwapped -=
                new Ixritra.PM.Decision.UIControls.DimensionsSwappedEventHandler(this.ControlEvents_DimensionSwapped);
            _dimControllerForm.DimensionController.ControlEvents.DimensionInUseChanged -=
                new Ixritra.PM.Decision.UIControls.DimensionInUseChangedEventHandler(this.ControlEvents_DimensionInUseChanged);
            _dimControllerForm.DimensionController.ControlEvents.DialogClosed -=
                new Ixritra.PM.Decision.UIControls.DialogClosedEventHandler(this.ControlEvents_DialogClosed);

            // Clearing the field after Dispose marks that no controller form is open.
            _dimControllerForm.Dispose();
            _dimControllerForm = null;

            // Raised last, so a client that reopens the controller in response gets a fresh form.
            if (this.OnDimControllerDialogClosed != null)
            {
                this.OnDimControllerDialogClosed();
            }
        }

        /// <summary>
        /// Forwards the move target as position, nest level and dimension group, with the moved
        /// dimension's unique name.
        /// </summary>
        private void ControlEvents_DimensionMoved(object sender, 
            DimensionRotateEventArgs e)
        {
            if (OnDimensionMoved != null)
            {
                OnDimensionMoved(_viewname, 
                    e.Dimension1UniqueName, 
                    e.TargetPosition,
                    e.TargetNestLevel,
                    e.TargetDimGroup);
            }
        }

        /// <summary>
        /// Forwards only the two swapped dimension names; no position data is passed for a swap.
        /// </summary>
        private void ControlEvents_DimensionSwapped(object sender,
            DimensionRotateEventArgs e)
        {
            if (OnDimensionsSwapped != null)
            {
                OnDimensionsSwapped(_viewname, 
                    e.Dimension1UniqueName, 
                    e.Dimension2UniqueName);
            }
        }

        private void ControlEvents_DimensionInUseChanged(object sender,
            DimensionInUseChangedEventArgs e)
        {
            if (OnDimensionInUseChanged != null)
            {
                OnDimensionInUseChanged(_viewname,
                    e.DimensionName, 
                    e.InUse);
            }
        }

        /// <summary>
        /// Modal: builds the selection tables from the server, shows the dialog, and only on OK
        /// applies the result and raises one change event.
        /// </summary>
        private void DisplayMemberSelect(string dimensionUniqueName, MemberSelect.MemberSelectMode mode)
        {
            DrillModeType previousDrillMode = this.GetDrillMode(dimensionUniqueName);
            // A dimension already in MemberSelect drill mode gets no dialog and nothing changes.
            if (previousDrillMode == DrillModeType.MemberSelect)
            {
                return;
            }

            MemselEngine memselEngine = new MemselEngine(this._dwServerWrapper);
            memselEngine.MemberSelectReadOnlyMode = this._memberSelectReadOnlyMode;

            // The selected, selectable and keyword tables are all fetched before the form opens;
            // the selected and keyword tables depend on on-grid or off-grid mode.
            System.Data.DataTable selectedMembers = memselEngine.GetSelectedMembersTable(dimensionUniqueName, mode);

            System.Data.DataTable selectableMembers = memselEngine.GetSelectableMembersTable(dimensionUniqueName);

            System.Data.DataTable keywords = memselEngine.GetKeywordsTable(dimensionUniqueName, mode);

            MemselSearchEngine memselSearchEngine = new MemselSearchEngine(this._dwServerWrapper);

            DisplayMemberSelectForm memberSelectForm = new DisplayMemberSelectForm(memselEngine, memselSearchEngine,
                "","", dimensionUniqueName, selectedMembers, selectableMembers, keywords, mode);
            // Grayed members are enforced in every read-only mode except Unrestricted.
            if (_memberSelectReadOnlyMode != MemberSelect.MemberSelectReadOnlyMode.Unrestricted)
            {
                memberSelectForm.RespectGrayed = true;
            }
            // Only RestrictedByDatasourceOnly also blocks members marked non-selectable.
            if (_memberSelectReadOnlyMode == MemberSelect.MemberSelectReadOnlyMode.RestrictedByDatasourceOnly)
            {
                memberSelectForm.RespectNonSelectable = true;
            }
            // Blocks until the user closes the dialog; Cancel or any result other than OK discards
            // the selection.
            System.Windows.Forms.DialogResult dialogResult = memberSelectForm.ShowDialog(_dimControllerForm);
            if (dialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // Example: previous mode 2 is set to Disabled, the members are applied, then mode
                // 2 is written back; a dimension already Disabled is never written.
                if (previousDrillMode != DrillModeType.Disabled)
                {
                    //set the drill mode to not set while applying the members.  Drill mode and slices don't work well together, copied from Favorites.NET
                    this.SetDrillMode(dimensionUniqueName, DrillModeType.Disabled);
                }

                memselEngine.ApplySelectedMembers(memberSelectForm.SelectedMembers, mode);

                if (previousDrillMode != DrillModeType.Disabled)
                {
                    //put the drill mode back to its previous value
                    this.SetDrillMode(dimensionUniqueName, previousDrillMode);
                }

                // Exactly one event fires per applied selection, chosen by mode; on-grid events
                // carry only the view name, off-grid ones also the dimension.
                if (mode == MemberSelect.MemberSelectMode.OnGrid)
                {
                    if (this.OnOnGridMemberChanged != null)
                    {
                        this.OnOnGridMemberChanged(this._viewname);
                    }
                }
                else if (mode == MemberSelect.MemberSelectMode.OffGrid)
                {
                    if (this.OnOffGridMemberChanged != null)
                    {
                        this.OnOffGridMemberChanged(this._viewname, dimensionUniqueName);
                    }
                }
            }
        }

        /// <summary>
        /// returns the drillmode of the dimension that has the unique name indicated
        /// </summary>
        /// <param name="dimensionUniqueName"></param>
        /// <returns></returns>
        private Ixritra.PM.Decision.UIControls.DrillModeType GetDrillMode(string dimensionUniqueName)
        {
			//drillingenabled is read-only data, you need to read it from dimensions.
            string sqlQuery = "SELECT * FROM Dimensions WHERE UniqueName = [[ " + dimensionUniqueName + " ]]";
            // The dimension name is placed between the server query language's [[ and ]]
            // delimiters.
            DataSet dataset = _dwServerWrapper.GetDataset(sqlQuery);
            DataTable table = dataset.Tables[0];

            // Zero rows or more than one row both count as not found and throw
            // ApplicationException.
            if (table.Rows.Count != 1)
            {
                throw new System.ApplicationException("Could not find the dimension [ " + dimensionUniqueName + " ]");
            }

            // DrillingEnabled takes priority: when it is false the stored DrillMode is ignored and
            // Disabled is reported.
            if ((bool)table.Rows[0]["DrillingEnabled"] == false)
            {
                return DrillModeType.Disabled; //drill mode not enabled
            }
            else
            {
                // The stored integer is cast straight to DrillModeType, so the server's numbering
                // must match the enum's values.
                return (DrillModeType)((int)table.Rows[0]["DrillMode"]);
            }
        }

        /// <summary>
        /// sets the drill mode of the dimension with the unique name indicated to the enum value indicated
        /// </summary>
        /// <param name="dimensionUniqueName"></param>
        /// <param name="drillMode"></param>
        private void SetDrillMode(string dimensionUniqueName, Ixritra.PM.Decision.UIControls.DrillModeType drillMode)
        {
            // Reads the same single Dimensions row as GetDrillMode, with the same not-found rule.
            string sqlQuery = "SELECT * FROM Dimensions WHERE UniqueName = [[ " + dimensionUniqueName + " ]]";
            DataSet dataset = _dwServerWrapper.GetDataset(sqlQuery);
            DataTable table = dataset.Tables[0];

            if (table.Rows.Count != 1)
            {
                throw new System.ApplicationException("Could not find the dimension [ " + dimensionUniqueName + " ]");
            }

            // Only DrillMode is changed; DrillingEnabled is left as stored.
            table.Rows[0]["DrillMode"] = (int)drillMode;

            // The edited row is saved by sending the whole dataset back to the server.
            _dwServerWrapper.UpdateDataset(dataset);
        }

        /// <summary>
        /// Matching ignores case, so "Unrestricted" and "UNRESTRICTED" both map to Unrestricted; a
        /// null string throws NullReferenceException from ToLower.
        /// </summary>
        private MemberSelect.MemberSelectReadOnlyMode GetMemberSelectReadOnlyMode(string MemberSelectMode)
        {
            switch (MemberSelectMode.ToLower())
            {
                    //unrestricted shows an unrestricted member select screen but paints 
                    //all context sensitive indicators; this is used when no model filter is selected
                case UNRESTRICTED:
                    return MemberSelect.MemberSelectReadOnlyMode.Unrestricted;
                    //unrestrictedwithindicator shows an unrestricted member select screen but indicates
                    //which members are invalid due to context sensitive issues; 
                    //this is used when the model filter is applied to a scenario, view or audit trail
                case UNRESTRICTEDWITHINDICATOR:
                    return MemberSelect.MemberSelectReadOnlyMode.UnrestrictedWithIndicator;
                    //restrictedbydatasourceonly same as unrestricted withindicator
                    //except that only the denied members are shown in the hierarchy
                    //permitted view moved to the levels screen en masse enabled is false
                case RESTRICTEDBYDATASOURCEONLY:
                    return MemberSelect.MemberSelectReadOnlyMode.RestrictedByDatasourceOnly;
                    //unrestrictedwithindicatorbydatasourceonly same as unrestricted withindicator
                    //except that the indicators for whether the member is in the datasource are
                    //only displayed in the tree not on the hierarchy screen
                    //permitted view moved to the levels screen en masse enabled is true
                case UNRESTRICTEDWITHINDICATORBYDATASOURCEONLY:
                    return MemberSelect.MemberSelectReadOnlyMode.UnrestrictedWithIndicatorByDatasourceOnly;
                default:
                    // Any other text, including an empty string, is rejected with the bad value in
                    // the message.
                    throw new System.ArgumentException("Invalid value for member select mode - " + MemberSelectMode);
            }
        }

        /// <summary>
        /// Example: 0 gives OffGrid; 1, 2 or -1 all give OnGrid.
        /// </summary>
        private MemberSelect.MemberSelectMode GetMemberSelectMode(int mode)
        {
            if (mode == 0)
            {
                return MemberSelect.MemberSelectMode.OffGrid;
            }
            else
            {
                return MemberSelect.MemberSelectMode.OnGrid;
            }
        }

        /// <summary>
        /// Saves the window position for the current user and assembly; errors pass to the caller
        /// after the stream and store are closed.
        /// </summary>
        private void SaveFormCoordinates ( Point formLocation ) 
		{
			IsolatedStorageFile storage = null;
			IsolatedStorageFileStream stream = null;

			try 
			{
				storage = IsolatedStorageFile.GetUserStoreForAssembly();

				// The directory is created only on first save.
				if ( storage.GetDirectoryNames ( DimControllerWrapper.STORAGE_DIRECTORY_NAME ).Length == 0 ) 
				{
					storage.CreateDirectory ( DimControllerWrapper.STORAGE_DIRECTORY_NAME );
				}
           
				// FileMode.Create overwrites any earlier file, so it holds only the latest
				// position.
				stream = new IsolatedStorageFileStream( string.Format("{0}/{1}", DimControllerWrapper.STORAGE_DIRECTORY_NAME, DimControllerWrapper.STORAGE_FILE_NAME ), System.IO.FileMode.Create, storage );
                
				System.IO.BinaryWriter writer = new System.IO.BinaryWriter( stream );
				// Two Int32 values of four bytes each make the file exactly 8 bytes long, which
				// RestoreFormCoordinates checks.
				writer.Write ( formLocation.X );
				writer.Write ( formLocation.Y );
				// Flush pushes the buffered bytes into the stream before the finally block closes
				// it, since the writer itself is not closed.
				writer.Flush();
			}
			finally 
			{
				if ( stream != null ) 
				{ 
					stream.Close(); 
				}

				if ( storage != null ) 
				{ 
					storage.Close(); 
				}
			}
		}


		/// <summary>
		/// Returns the saved window position, or (50,50) when the directory or file is missing or
		/// the file is not exactly 8 bytes.
		/// </summary>
		private Point RestoreFormCoordinates () 
		{
			Point p = new Point(50,50);
			IsolatedStorageFile storage = null;
			
			try 
			{
				storage = IsolatedStorageFile.GetUserStoreForAssembly();
				// Checks the directory first so a first run, with nothing saved yet, gets the
				// default without opening anything.
				if ( storage.GetDirectoryNames ( DimControllerWrapper.STORAGE_DIRECTORY_NAME ).Length > 0 ) 
				{
					// The lookup uses the full path, so the result has at most one entry, the bare
					// file name, which is put back under the directory below.
					string [] storedFiles = storage.GetFileNames ( string.Format( "{0}/{1}", DimControllerWrapper.STORAGE_DIRECTORY_NAME, DimControllerWrapper.STORAGE_FILE_NAME ));
                      
					if ( storedFiles.Length > 0 ) 
					{
						IsolatedStorageFileStream stream = null;
						try 
						{
							stream = new IsolatedStorageFileStream( "DimControllerWrapper" + "/" + storedFiles[0], System.IO.FileMode.Open, storage );

							// A file of any other length, such as an empty or partly written one,
							// is ignored and the default is kept.
							if ( stream.Length == 8 ) 
							{
								System.IO.BinaryReader reader = new System.IO.BinaryReader( stream );
								// Reads X then Y, the same order SaveFormCoordinates writes them.
								p = new Point( reader.ReadInt32(), reader.ReadInt32() );
							}
						}
						finally 
						{
							if ( stream != null ) 
							{ 
								stream.Close(); 
							}
						}
					}
				}
			}
			finally 
			{
				if ( storage != null ) 
				{ 
					storage.Close(); 
				}
			}

			return p;
		}
	}
}
