using Ixritra.PM.MemberSelectionControl;

namespace Ixritra.PM.MemberSelection
{
    partial class MemSelControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._findToolStrip = new System.Windows.Forms.ToolStrip();
            this._findTextBox = new System.Windows.Forms.ToolStripTextBox();
            this._findInCombo = new System.Windows.Forms.ToolStripComboBox();
            this._attributeCombo = new System.Windows.Forms.ToolStripComboBox();
            this._matchCaseButton = new System.Windows.Forms.ToolStripButton();
            this._findNextButton = new System.Windows.Forms.ToolStripButton();
            this._findStatusLabel = new System.Windows.Forms.ToolStripLabel();
            this._hierarchyCombo = new System.Windows.Forms.ComboBox();
            this._mainTable = new System.Windows.Forms.TableLayoutPanel();
            this._tree = new Infragistics.Win.UltraWinTree.UltraTree();
            this._rulePanel = new System.Windows.Forms.FlowLayoutPanel();
            this._ruleCombo = new System.Windows.Forms.ComboBox();
            this._levelsLabel = new System.Windows.Forms.Label();
            this._levelsUpDown = new System.Windows.Forms.NumericUpDown();
            this._skipLabel = new System.Windows.Forms.Label();
            this._skipUpDown = new System.Windows.Forms.NumericUpDown();
            this._chooseButton = new System.Windows.Forms.Button();
            this._excludeButton = new System.Windows.Forms.Button();
            this._keywordsButton = new System.Windows.Forms.Button();
            this._removeButton = new System.Windows.Forms.Button();
            this._selectionList = new System.Windows.Forms.ListView();
            this._memberColumn = new System.Windows.Forms.ColumnHeader();
            this._selectionColumn = new System.Windows.Forms.ColumnHeader();
            this._buttonPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._cancelButton = new System.Windows.Forms.Button();
            this._okButton = new System.Windows.Forms.Button();
            this._applyButton = new System.Windows.Forms.Button();
            this._keywordsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._findToolStrip.SuspendLayout();
            this._mainTable.SuspendLayout();
            this._rulePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._levelsUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._skipUpDown)).BeginInit();
            this._buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _findToolStrip
            // 
            this._findToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._findToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._findTextBox,
            this._findInCombo,
            this._attributeCombo,
            this._matchCaseButton,
            this._findNextButton,
            this._findStatusLabel});
            this._findToolStrip.Name = "_findToolStrip";
            // 
            // _findTextBox
            // 
            this._findTextBox.Name = "_findTextBox";
            this._findTextBox.Size = new System.Drawing.Size(120, 25);
            // Mono gives a tool strip text box no width of its own; the minimum keeps it usable.
            this._findTextBox.TextBox.MinimumSize = new System.Drawing.Size(120, 0);
            this._findTextBox.TextChanged += new System.EventHandler(this.FindOptionChanged);
            // 
            // _findInCombo
            // 
            this._findInCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._findInCombo.Name = "_findInCombo";
            this._findInCombo.Size = new System.Drawing.Size(110, 25);
            this._findInCombo.SelectedIndexChanged += new System.EventHandler(this._findInCombo_SelectedIndexChanged);
            // 
            // _attributeCombo
            // 
            this._attributeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._attributeCombo.Name = "_attributeCombo";
            this._attributeCombo.Size = new System.Drawing.Size(100, 25);
            this._attributeCombo.Visible = false;
            this._attributeCombo.SelectedIndexChanged += new System.EventHandler(this.FindOptionChanged);
            // 
            // _matchCaseButton
            // 
            this._matchCaseButton.CheckOnClick = true;
            this._matchCaseButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this._matchCaseButton.Name = "_matchCaseButton";
            this._matchCaseButton.Text = "Aa";
            this._matchCaseButton.CheckedChanged += new System.EventHandler(this.FindOptionChanged);
            // 
            // _findNextButton
            // 
            this._findNextButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this._findNextButton.Name = "_findNextButton";
            this._findNextButton.Text = "Find Next";
            this._findNextButton.Click += new System.EventHandler(this._findNextButton_Click);
            // 
            // _findStatusLabel
            // 
            this._findStatusLabel.Name = "_findStatusLabel";
            // 
            // _hierarchyCombo
            // 
            this._hierarchyCombo.Dock = System.Windows.Forms.DockStyle.Top;
            this._hierarchyCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._hierarchyCombo.Name = "_hierarchyCombo";
            this._hierarchyCombo.SelectedIndexChanged += new System.EventHandler(this._hierarchyCombo_SelectedIndexChanged);
            // 
            // _mainTable
            // 
            this._mainTable.ColumnCount = 3;
            this._mainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._mainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this._mainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._mainTable.Controls.Add(this._tree, 0, 0);
            this._mainTable.Controls.Add(this._rulePanel, 1, 0);
            this._mainTable.Controls.Add(this._selectionList, 2, 0);
            this._mainTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this._mainTable.Name = "_mainTable";
            this._mainTable.RowCount = 1;
            this._mainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // _tree
            // 
            this._tree.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tree.Name = "_tree";
            this._tree.BeforeExpand += new Infragistics.Win.UltraWinTree.NodeCancelEventHandler(this._tree_BeforeExpand);
            // 
            // _rulePanel
            // 
            this._rulePanel.AutoSize = true;
            this._rulePanel.Controls.Add(this._ruleCombo);
            this._rulePanel.Controls.Add(this._levelsLabel);
            this._rulePanel.Controls.Add(this._levelsUpDown);
            this._rulePanel.Controls.Add(this._skipLabel);
            this._rulePanel.Controls.Add(this._skipUpDown);
            this._rulePanel.Controls.Add(this._chooseButton);
            this._rulePanel.Controls.Add(this._excludeButton);
            this._rulePanel.Controls.Add(this._keywordsButton);
            this._rulePanel.Controls.Add(this._removeButton);
            this._rulePanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this._rulePanel.Name = "_rulePanel";
            this._rulePanel.WrapContents = false;
            // 
            // _ruleCombo
            // 
            this._ruleCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._ruleCombo.Name = "_ruleCombo";
            this._ruleCombo.Size = new System.Drawing.Size(160, 21);
            this._ruleCombo.SelectedIndexChanged += new System.EventHandler(this._ruleCombo_SelectedIndexChanged);
            // 
            // _levelsLabel
            // 
            this._levelsLabel.AutoSize = true;
            this._levelsLabel.Name = "_levelsLabel";
            this._levelsLabel.Text = "Levels";
            // 
            // _levelsUpDown
            // 
            this._levelsUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this._levelsUpDown.Name = "_levelsUpDown";
            this._levelsUpDown.Size = new System.Drawing.Size(60, 20);
            this._levelsUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // _skipLabel
            // 
            this._skipLabel.AutoSize = true;
            this._skipLabel.Name = "_skipLabel";
            this._skipLabel.Text = "Skip";
            // 
            // _skipUpDown
            // 
            this._skipUpDown.Name = "_skipUpDown";
            this._skipUpDown.Size = new System.Drawing.Size(60, 20);
            this._skipUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // _chooseButton
            // 
            this._chooseButton.Name = "_chooseButton";
            this._chooseButton.Size = new System.Drawing.Size(160, 23);
            this._chooseButton.Text = MemberSelectionControl_Localization.Choose;
            this._chooseButton.Click += new System.EventHandler(this._chooseButton_Click);
            // 
            // _excludeButton
            // 
            this._excludeButton.Name = "_excludeButton";
            this._excludeButton.Size = new System.Drawing.Size(160, 23);
            this._excludeButton.Text = "Exclude";
            this._excludeButton.Visible = false;
            this._excludeButton.Click += new System.EventHandler(this._excludeButton_Click);
            // 
            // _keywordsButton
            // 
            this._keywordsButton.Name = "_keywordsButton";
            this._keywordsButton.Size = new System.Drawing.Size(160, 23);
            this._keywordsButton.Text = "Keywords...";
            this._keywordsButton.Click += new System.EventHandler(this._keywordsButton_Click);
            // 
            // _removeButton
            // 
            this._removeButton.Name = "_removeButton";
            this._removeButton.Size = new System.Drawing.Size(160, 23);
            this._removeButton.Text = "Remove";
            this._removeButton.Click += new System.EventHandler(this._removeButton_Click);
            // 
            // _selectionList
            // 
            this._selectionList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._memberColumn,
            this._selectionColumn});
            this._selectionList.Dock = System.Windows.Forms.DockStyle.Fill;
            this._selectionList.FullRowSelect = true;
            this._selectionList.HideSelection = false;
            this._selectionList.Name = "_selectionList";
            this._selectionList.View = System.Windows.Forms.View.Details;
            this._selectionList.SelectedIndexChanged += new System.EventHandler(this._selectionList_SelectedIndexChanged);
            // 
            // _memberColumn
            // 
            this._memberColumn.Text = "Member";
            this._memberColumn.Width = 110;
            // 
            // _selectionColumn
            // 
            this._selectionColumn.Text = "Selection";
            this._selectionColumn.Width = 140;
            // 
            // _buttonPanel
            // 
            this._buttonPanel.AutoSize = true;
            this._buttonPanel.Controls.Add(this._cancelButton);
            this._buttonPanel.Controls.Add(this._okButton);
            this._buttonPanel.Controls.Add(this._applyButton);
            this._buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._buttonPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this._buttonPanel.Name = "_buttonPanel";
            // 
            // _cancelButton
            // 
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Text = "Cancel";
            this._cancelButton.Click += new System.EventHandler(this._cancelButton_Click);
            // 
            // _okButton
            // 
            this._okButton.Name = "_okButton";
            this._okButton.Text = "OK";
            this._okButton.Click += new System.EventHandler(this._okButton_Click);
            // 
            // _applyButton
            // 
            this._applyButton.Name = "_applyButton";
            this._applyButton.Text = "Apply";
            this._applyButton.Visible = false;
            this._applyButton.Click += new System.EventHandler(this._applyButton_Click);
            // 
            // _keywordsMenu
            // 
            this._keywordsMenu.Name = "_keywordsMenu";
            // 
            // MemSelControl
            // 
            this.Controls.Add(this._mainTable);
            this.Controls.Add(this._hierarchyCombo);
            this.Controls.Add(this._findToolStrip);
            this.Controls.Add(this._buttonPanel);
            this.Name = "MemSelControl";
            this.Size = new System.Drawing.Size(600, 380);
            this._findToolStrip.ResumeLayout(false);
            this._findToolStrip.PerformLayout();
            this._mainTable.ResumeLayout(false);
            this._mainTable.PerformLayout();
            this._rulePanel.ResumeLayout(false);
            this._rulePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._levelsUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._skipUpDown)).EndInit();
            this._buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip _findToolStrip;
        private System.Windows.Forms.ToolStripTextBox _findTextBox;
        private System.Windows.Forms.ToolStripComboBox _findInCombo;
        private System.Windows.Forms.ToolStripComboBox _attributeCombo;
        private System.Windows.Forms.ToolStripButton _matchCaseButton;
        private System.Windows.Forms.ToolStripButton _findNextButton;
        private System.Windows.Forms.ToolStripLabel _findStatusLabel;
        private System.Windows.Forms.ComboBox _hierarchyCombo;
        private System.Windows.Forms.TableLayoutPanel _mainTable;
        private Infragistics.Win.UltraWinTree.UltraTree _tree;
        private System.Windows.Forms.FlowLayoutPanel _rulePanel;
        private System.Windows.Forms.ComboBox _ruleCombo;
        private System.Windows.Forms.Label _levelsLabel;
        private System.Windows.Forms.NumericUpDown _levelsUpDown;
        private System.Windows.Forms.Label _skipLabel;
        private System.Windows.Forms.NumericUpDown _skipUpDown;
        private System.Windows.Forms.Button _chooseButton;
        private System.Windows.Forms.Button _excludeButton;
        private System.Windows.Forms.Button _keywordsButton;
        private System.Windows.Forms.Button _removeButton;
        private System.Windows.Forms.ListView _selectionList;
        private System.Windows.Forms.ColumnHeader _memberColumn;
        private System.Windows.Forms.ColumnHeader _selectionColumn;
        private System.Windows.Forms.FlowLayoutPanel _buttonPanel;
        private System.Windows.Forms.Button _cancelButton;
        private System.Windows.Forms.Button _okButton;
        private System.Windows.Forms.Button _applyButton;
        private System.Windows.Forms.ContextMenuStrip _keywordsMenu;
    }
}
