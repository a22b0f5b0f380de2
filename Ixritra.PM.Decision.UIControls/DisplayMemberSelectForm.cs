/*
 * Hosts a MemSelControl in a dialog that lets the user pick members and returns the result through
 * DialogResult and SelectedMembers. The constructor only stores the engines, tables, connection
 * details and mode. OnLoad pushes them into the control, restores the saved window geometry and
 * fills the display. The OK and Cancel handlers set DialogResult, save the geometry and close the
 * form. Geometry is kept in isolated storage per user and assembly, in one file per selection
 * mode.
 */
using System;
using System.ComponentModel;
using System.Data;
using Ixritra.PM.MemberSelection;

namespace Ixritra.PM.Decision.UIControls
{
    public class DisplayMemberSelectForm : System.Windows.Forms.Form
    {
        private const string StorageDirectoryName = "MemSelectForm";
        /// <summary>
        /// The file name is formatted with the mode enum, which string.Format writes as its name.
        /// Mode OnGrid therefore gives "configOnGrid.bin", so each mode keeps its own window
        /// position.
        /// </summary>
        private const string StorageFileName = "config{0}.bin";
        /// <summary>
        /// InitializeComponent never assigns this container, so the null check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// This default is always overwritten by the constructor's mode argument.
        /// </summary>
        private MemberSelect.MemberSelectMode _mode = MemberSelect.MemberSelectMode.OnGrid;
        private MemSelControl _memSelControl;
        private IMemselQuery _engine;
        private IMemselSearch _searchEngine;
        /// <summary>
        /// The OK handler checks this table's row count. The same reference is handed to the
        /// control in OnLoad and exposed through SelectedMembers.
        /// </summary>
        private DataTable _selectedMembers;
        private DataTable _selectableMembers;
        private DataTable _keywords;
        private string _connectionString;
        private string _schema;
        private string _initialDimension;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayMemberSelectForm));
            this._memSelControl = new MemSelControl();
            this.SuspendLayout();
            // 
            // _memSelControl
            // 
            this._memSelControl.ConnectionString = "";
            resources.ApplyResources(this._memSelControl, "_memSelControl");
            this._memSelControl.Engine = null;
            this._memSelControl.IncrementalLoading = true;
            this._memSelControl.InitialDimension = "";
            this._memSelControl.Keywords = null;
            this._memSelControl.Name = "_memSelControl";
            this._memSelControl.RelatedMembersControls = Ixritra.PM.MemberSelection.MemSelControl.MemselControlOptions.None;
            this._memSelControl.Schema = "";
            this._memSelControl.SearchEngine = null;
            this._memSelControl.SelectableMembers = null;
            this._memSelControl.SelectedMembers = null;
            this._memSelControl.SelectionMode = Ixritra.PM.MemberSelection.MemSelControl.SelectionModes.Extended;
            this._memSelControl.ShowApplyButton = false;
            this._memSelControl.ShowExcludeButton = false;
            this._memSelControl.ShowFindToolStrip = true;
            this._memSelControl.ShowKeywordsButton = true;
            this._memSelControl.TreeDisplayOption = Ixritra.PM.MemberSelection.MemSelControl.TreeDisplayOptions.None;
            this._memSelControl.CancelButtonClicked += new System.EventHandler(this._memSelControl_CancelButtonClicked);
            this._memSelControl.OKButtonClicked += new System.EventHandler(this._memSelControl_OKButtonClicked);
            // 
            // DisplayMemberSelectForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._memSelControl);
            this.Name = "DisplayMemberSelectForm";
            this.ShowIcon = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DisplayMemberSelectForm_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The arguments are only stored here. The control receives them in OnLoad, so the form
        /// must be loaded (shown) before they take effect.
        /// </summary>
        public DisplayMemberSelectForm(IMemselQuery engine, IMemselSearch searchEngine, string connectionString, string schema, string initialDimension, DataTable selectedMembers, DataTable selectableMembers, DataTable keywords, MemberSelect.MemberSelectMode mode)
        {
            InitializeComponent();
            // For right-to-left UI cultures, both the form and the hosted control are mirrored.
            if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft == true)
            {
                this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                this.RightToLeftLayout = true;
                _memSelControl.ApplyRTL();
            }
            _engine = engine;
            _searchEngine = searchEngine;
            _selectableMembers = selectableMembers;
            _selectedMembers = selectedMembers;
            _keywords = keywords;
            _connectionString = connectionString;
            _schema = schema;
            _initialDimension = initialDimension;
            _mode = mode;
        }

        /// <summary>
        /// Replacing the table after OnLoad does not reach the control, because the control
        /// receives _selectedMembers only once, during OnLoad.
        /// </summary>
        public DataTable SelectedMembers
        {
            get
            {
                return _selectedMembers;
            }
            set
            {
                _selectedMembers = value;
            }
        }

        /// <summary>
        /// Maps one bit of the control's TreeDisplayOption flags. Setting it ORs the bit in and
        /// clearing it masks the bit out, leaving other flags alone. For example, RespectGrayed
        /// alone plus true gives RespectGrayed | RespectNonSelectable.
        /// </summary>
        public bool RespectNonSelectable
        {
            get
            {
                return ((_memSelControl.TreeDisplayOption & MemSelControl.TreeDisplayOptions.RespectNonSelectable) == MemSelControl.TreeDisplayOptions.RespectNonSelectable);
            }
            set
            {
                if (value)
                {
                    _memSelControl.TreeDisplayOption = _memSelControl.TreeDisplayOption | MemSelControl.TreeDisplayOptions.RespectNonSelectable;
                }
                else
                {
                    _memSelControl.TreeDisplayOption = _memSelControl.TreeDisplayOption & ~MemSelControl.TreeDisplayOptions.RespectNonSelectable;
                }
            }
        }

        /// <summary>
        /// Same single-bit mapping as RespectNonSelectable, for the RespectGrayed flag.
        /// </summary>
        public bool RespectGrayed
        {
            get
            {
                return ((_memSelControl.TreeDisplayOption & MemSelControl.TreeDisplayOptions.RespectGrayed) == MemSelControl.TreeDisplayOptions.RespectGrayed);
            }
            set
            {
                if (value)
                {
                    _memSelControl.TreeDisplayOption = _memSelControl.TreeDisplayOption | MemSelControl.TreeDisplayOptions.RespectGrayed;
                }
                else
                {
                    _memSelControl.TreeDisplayOption = _memSelControl.TreeDisplayOption & ~MemSelControl.TreeDisplayOptions.RespectGrayed;
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Every input is assigned before FillDisplay runs below, since filling depends on the
            // engine, schema and tables being in place.
            _memSelControl.ConnectionString = _connectionString;
            _memSelControl.Schema = _schema;
            _memSelControl.InitialDimension = _initialDimension;
            _memSelControl.SelectableMembers = _selectableMembers;
            _memSelControl.SelectedMembers = _selectedMembers;
            _memSelControl.Keywords = _keywords;
            _memSelControl.Engine = _engine;
            _memSelControl.SearchEngine = _searchEngine;
            // OnGrid allows extended (multiple) selection. Every other mode is restricted to a
            // single member.
            _memSelControl.SelectionMode = _mode == MemberSelect.MemberSelectMode.OnGrid ? MemSelControl.SelectionModes.Extended : MemSelControl.SelectionModes.Single;
            // Restored before the form first appears, so the saved location and size apply without
            // a visible jump.
            RestoreFormCoordinates();
            try
            {
                // If filling fails, the user sees the error text and the form closes. The close
                // does not go through the OK or Cancel handlers, so geometry is not saved and
                // DialogResult is not set here.
                _memSelControl.FillDisplay(false);
            }
            catch (Exception ex)
            {
                 System.Windows.Forms.MessageBox.Show(VBDimensionController_Localization.ErrorLoadingMemberSelect + " " + ex.Message, VBDimensionController_Localization.MemberSelection);
                 this.Close();
            }
        }

        /// <summary>
        /// In OnGrid mode an empty selection is refused with a message and the dialog stays open.
        /// Other modes accept an empty table.
        /// </summary>
        private void _memSelControl_OKButtonClicked(object sender, EventArgs e)
        {
            if (_mode == MemberSelect.MemberSelectMode.OnGrid && _selectedMembers.Rows.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(VBDimensionController_Localization.EmptySelectedMemberMessage, 
                                                    VBDimensionController_Localization.MemberSelection);
            }
            else
            {
                // DialogResult is set before Close so the caller of ShowDialog sees OK.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                SaveFormCoordinates();
                this.Close();
            }
        }

        /// <summary>
        /// Cancel always closes and, like OK, saves the current geometry first.
        /// </summary>
        private void _memSelControl_CancelButtonClicked(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            SaveFormCoordinates();
            this.Close();
        }

        /// <summary>
        /// Runs on every close path, including the title bar and the load-error path. It disposes
        /// the control and then the form itself.
        /// </summary>
        private void DisplayMemberSelectForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            _memSelControl.Dispose();  
            this.Dispose();
        }

        /// <summary>
        /// Writes the form's X, Y, Width and Height as four Int32 values, 16 bytes in all.
        /// FileMode.Create replaces any earlier file. Exceptions are not caught, but both handles
        /// are closed in the finally block.
        /// </summary>
        private void SaveFormCoordinates()
        {
            System.IO.IsolatedStorage.IsolatedStorageFileStream fs = null;
            System.IO.IsolatedStorage.IsolatedStorageFile f = null;
            try
            {
                f = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForAssembly();
                // The directory is created on first save, so a later RestoreFormCoordinates finds
                // it.
                if (f.GetDirectoryNames(StorageDirectoryName).Length == 0)
                {
                    f.CreateDirectory(StorageDirectoryName);
                }
                string fileName = string.Format(StorageFileName, _mode);


                fs = new System.IO.IsolatedStorage.IsolatedStorageFileStream(
                    StorageDirectoryName + "/" + fileName, System.IO.FileMode.Create, f);
                System.IO.BinaryWriter writer = new System.IO.BinaryWriter(fs);
                writer.Write(this.Location.X);
                writer.Write(this.Location.Y);
                writer.Write(this.Size.Width);
                writer.Write(this.Size.Height);
                writer.Flush();
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
                if (f != null)
                {
                    f.Close();
                }
            }
        }

        /// <summary>
        /// Reads back the 16 bytes written by SaveFormCoordinates for the current mode. If the
        /// directory or file is missing, or the length differs, the designer's position and size
        /// stay as they are.
        /// </summary>
        private void RestoreFormCoordinates()
        {
            System.IO.IsolatedStorage.IsolatedStorageFile f = null;
            try
            {
                f = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForAssembly();
                if (f.GetDirectoryNames(StorageDirectoryName).Length > 0)
                {
                    string fileName = string.Format(StorageFileName, _mode);
                    // Searching with the exact file name works as an existence test: the array is
                    // empty or holds that one name, which filenames[0] then opens.
                    string[] filenames = f.GetFileNames(StorageDirectoryName + "/" + fileName);
                    if (filenames.Length > 0)
                    {
                        System.IO.IsolatedStorage.IsolatedStorageFileStream fs = null;
                        try
                        {
                            fs = new System.IO.IsolatedStorage.IsolatedStorageFileStream(StorageDirectoryName + "/" + filenames[0], System.IO.FileMode.Open, f);
                            // Only a file of exactly four Int32 values is trusted to have the
                            // expected layout. A truncated or foreign file is ignored rather than
                            // misread.
                            if (fs.Length == 4 * sizeof(int))
                            {
                                System.IO.BinaryReader reader = new System.IO.BinaryReader(fs);
                                int x = reader.ReadInt32();
                                int y = reader.ReadInt32();
                                int width = reader.ReadInt32();
                                int height = reader.ReadInt32();
                                // Mono centres a dialog on its owner after OnLoad, not in it:
                                // a saved position must not be centred over.
                                this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                                // The saved values are applied as they are, with no check that the
                                // point lies on a visible screen.
                                this.Location = new System.Drawing.Point(x, y);
                                this.Size = new System.Drawing.Size(width, height);
                            }
                        }
                        finally
                        {
                            if (fs != null)
                            {
                                fs.Close();
                            }
                        }
                    }
                }
            }
            finally
            {
                if (f != null)
                {
                    f.Close();
                }
            }
        }
    }
}
