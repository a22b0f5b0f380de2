/*
 * Lets the user build a list of member selections and keywords for one of several hierarchies,
 * kept in the caller's SelectedMembers table. FillDisplay reads SelectableMembers into the
 * hierarchy list, asks Engine for the members of the chosen hierarchy and builds the tree, either
 * fully or top members only with children fetched on first expand. Each selection stores a rule as
 * NUM_LEVELS, SKIP_LEVELS and INCLUDE_BASE; GetRuleValues and GetRule convert between these and
 * the rule list, and each row added or removed raises SelectionListChanged. Find asks SearchEngine
 * over the current members and steps through the matches, loading ancestors through GetNode.
 * Engine, SelectableMembers and SelectedMembers must be set before FillDisplay, which then sets up
 * the per-hierarchy state (_currentHierarchy, _memberRows, _memberNodes) that the other methods
 * read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Ixritra.PM.MemberSelectionControl;

namespace Ixritra.PM.MemberSelection
{
    /// <summary>
    /// Shows the members of the selectable hierarchies in a tree and lets the user build a list of
    /// member selections (a member and a rule such as Self or Self and Members Below). The list is
    /// kept in the SelectedMembers table, which is edited in place.
    /// </summary>
    public partial class MemSelControl : UserControl
    {
        #region Enums

        /// <summary>
        /// Extra related-members controls to show beside the rule list; None shows none.
        /// </summary>
        public enum MemselControlOptions
        {
            None = 0
        }

        /// <summary>
        /// Extended keeps any number of selections; Single keeps one member (rule Self).
        /// </summary>
        public enum SelectionModes
        {
            /// <summary>
            /// In Single mode AddSelection clears the existing rows before it adds one, the Remove
            /// button is refused, and the rule is fixed to Self.
            /// </summary>
            Single,
            Extended
        }

        /// <summary>
        /// RespectGrayed shows GRAYED members grayed; RespectNonSelectable shows NOT_SELECTABLE
        /// members grayed and refuses to select them.
        /// </summary>
        [Flags]
        public enum TreeDisplayOptions
        {
            None = 0,
            /// <summary>
            /// Bit values, so both can be set at once (3); IsGrayed and IsNotSelectable each test
            /// only their own bit.
            /// </summary>
            RespectNonSelectable = 1,
            RespectGrayed = 2
        }

        /// <summary>
        /// The selection rules in the order of the rule list.
        /// </summary>
        private enum SelectionRule
        {
            /// <summary>
            /// Each value is the index of its caption in _ruleCombo, which the constructor fills in
            /// this same order; AddMemberSelection casts the combo index to this enum and
            /// FillSelectionList looks up the caption by the enum value, so the two orders must
            /// stay in step.
            /// </summary>
            Self,
            SelfAndNextBelow,
            NextBelow,
            SelfAndMembersBelow,
            AllMembersBelow,
            SelfAndLeafMembersBelow,
            LeafMembers,
            SameLevel,
            SelfAndNextSkipping,
            NextSkipping
        }

        #endregion

        #region Events

        public event EventHandler OKButtonClicked;
        public event EventHandler CancelButtonClicked;
        /// <summary>
        /// Raised only by a hierarchy change in the combo that lands in a different dimension;
        /// FillDisplay never raises it.
        /// </summary>
        public event DimensionChangedEventHandler DimensionChanged;
        public event HierarchyChangedEventHandler HierarchyChanged;
        /// <summary>
        /// Raised once for each row added or removed, including each row that Single mode clears
        /// before adding a new one.
        /// </summary>
        public event SelectionListChangedEventHandler SelectionListChanged;
        /// <summary>
        /// Raised by the Apply button with the first selection row.
        /// </summary>
        public event SingleSelectionAppliedEventHandler SingleSelectionApplied;

        #endregion

        #region Variables

        private string _connectionString = string.Empty;
        private string _schema = string.Empty;
        private string _initialDimension = string.Empty;
        /// <summary>
        /// Every member request goes through GetMembers to this engine, so it must be set before
        /// FillDisplay.
        /// </summary>
        private IMemselQuery _engine;
        /// <summary>
        /// When null the find tool strip is hidden and FindNext is never reachable.
        /// </summary>
        private IMemselSearch _searchEngine;
        private bool _incrementalLoading = true;
        private DataTable _keywords;
        private DataTable _selectableMembers;
        private DataTable _selectedMembers;
        private MemselControlOptions _relatedMembersControls = MemselControlOptions.None;
        private SelectionModes _selectionMode = SelectionModes.Extended;
        private TreeDisplayOptions _treeDisplayOption = TreeDisplayOptions.None;
        private bool _showApplyButton;
        private bool _showExcludeButton;
        private bool _showFindToolStrip = true;
        private bool _showKeywordsButton = true;

        // Rows of SelectableMembers in the order of the hierarchy list, and the one the tree shows.
        private List<DataRow> _hierarchyRows = new List<DataRow>();
        private DataRow _currentHierarchy;
        // Members of the current hierarchy as GetMembers returned them, and member rows and tree
        // nodes by unique name.
        private DataTable _currentMembers;
        private Dictionary<string, DataRow> _memberRows = new Dictionary<string, DataRow>();
        private Dictionary<string, UltraTreeNode> _memberNodes = new Dictionary<string, UltraTreeNode>();
        /// <summary>
        /// Nodes now given the Info back color; HighlightNodes resets exactly these before marking
        /// new ones.
        /// </summary>
        private ArrayList _highlightedNodes = new ArrayList();
        /// <summary>
        /// Kept parallel to _findInCombo's items: combo index i stands for _findInOptions[i].
        /// </summary>
        private List<FindInOption> _findInOptions = new List<FindInOption>();
        // Result of the last find and the next match to move to; null when the next click searches anew.
        private DataTable _findResults;
        /// <summary>
        /// Index into _findResults of the match the next click moves to; advanced even when that
        /// match has no node.
        /// </summary>
        private int _findIndex;
        /// <summary>
        /// True while FillDisplay runs, so that setting the combo's index there does not run the
        /// hierarchy change handler; FillDisplay shows the hierarchy itself and raises no change
        /// events.
        /// </summary>
        private bool _filling;

        #endregion

        #region Constructor

        public MemSelControl()
        {
            InitializeComponent();
            // Added in SelectionRule order so that a combo index can be cast to the rule and back.
            _ruleCombo.Items.AddRange(new object[] {
                MemberSelectionControl_Localization.Self,
                MemberSelectionControl_Localization.SelfAndNextBelow,
                MemberSelectionControl_Localization.NextBelow,
                MemberSelectionControl_Localization.SelfAndMembersBelow,
                MemberSelectionControl_Localization.AllMembersBelow,
                MemberSelectionControl_Localization.SelfAndLeafMembersBelow,
                MemberSelectionControl_Localization.LeafMembers,
                MemberSelectionControl_Localization.SameLevel,
                MemberSelectionControl_Localization.SelfAndNextSkipping,
                MemberSelectionControl_Localization.NextSkipping });
            // Self is the starting rule, which also leaves the level spinners disabled.
            _ruleCombo.SelectedIndex = (int)SelectionRule.Self;
        }

        #endregion

        #region Properties

        public string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }

        public string Schema
        {
            get { return _schema; }
            set { _schema = value; }
        }

        /// <summary>
        /// Dimension whose first hierarchy is shown when no selected member names another.
        /// </summary>
        public string InitialDimension
        {
            get { return _initialDimension; }
            set { _initialDimension = value; }
        }

        public IMemselQuery Engine
        {
            get { return _engine; }
            set { _engine = value; }
        }

        public IMemselSearch SearchEngine
        {
            get { return _searchEngine; }
            set { _searchEngine = value; }
        }

        /// <summary>
        /// When true only the top members are put in the tree, and a member's children are asked for
        /// when it is first expanded.
        /// </summary>
        public bool IncrementalLoading
        {
            get { return _incrementalLoading; }
            set { _incrementalLoading = value; }
        }

        /// <summary>
        /// Keywords that can be added to the selection (GetEmptyKeywordTable columns).
        /// </summary>
        public DataTable Keywords
        {
            get { return _keywords; }
            set { _keywords = value; }
        }

        /// <summary>
        /// One row per hierarchy that can be shown (GetEmptySelectionTable columns, NUM_LEVELS -1).
        /// </summary>
        public DataTable SelectableMembers
        {
            get { return _selectableMembers; }
            set { _selectableMembers = value; }
        }

        /// <summary>
        /// The selections (GetEmptySelectionTable columns); rows are added and removed in place.
        /// </summary>
        public DataTable SelectedMembers
        {
            get { return _selectedMembers; }
            set { _selectedMembers = value; }
        }

        public MemselControlOptions RelatedMembersControls
        {
            get { return _relatedMembersControls; }
            set { _relatedMembersControls = value; }
        }

        public SelectionModes SelectionMode
        {
            get { return _selectionMode; }
            set
            {
                _selectionMode = value;
                // Single mode selects one member by itself, so the rule is fixed to Self.
                if (_selectionMode == SelectionModes.Single)
                {
                    _ruleCombo.SelectedIndex = (int)SelectionRule.Self;
                }
                // Apply is enabled only in Single mode, where the first row it reports is the one
                // selection.
                _ruleCombo.Enabled = _selectionMode == SelectionModes.Extended;
                _applyButton.Enabled = _selectionMode == SelectionModes.Single;
            }
        }

        public bool ShowApplyButton
        {
            get { return _showApplyButton; }
            set
            {
                _showApplyButton = value;
                // Only visibility; whether it can be clicked is set by SelectionMode.
                _applyButton.Visible = value;
            }
        }

        public bool ShowExcludeButton
        {
            get { return _showExcludeButton; }
            set
            {
                _showExcludeButton = value;
                _excludeButton.Visible = value;
            }
        }

        public bool ShowFindToolStrip
        {
            get { return _showFindToolStrip; }
            set
            {
                _showFindToolStrip = value;
                // FillFindToolStrip sets visibility again on each fill and hides the strip when
                // there is no SearchEngine.
                _findToolStrip.Visible = value;
            }
        }

        public bool ShowKeywordsButton
        {
            get { return _showKeywordsButton; }
            set
            {
                _showKeywordsButton = value;
                // Only visibility; FillDisplay enables the button only when Keywords has rows.
                _keywordsButton.Visible = value;
            }
        }

        public TreeDisplayOptions TreeDisplayOption
        {
            get { return _treeDisplayOption; }
            // IsNotSelectable reads this live, but the gray text of a node is set only when the
            // node is added, so a change shows on nodes added later.
            set { _treeDisplayOption = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns an empty table with the columns of SelectableMembers and SelectedMembers.
        /// </summary>
        public static DataTable GetEmptySelectionTable()
        {
            // HighlightNodes, FillSelectionList and GetSelectionListChangedEventArgs unbox
            // NUM_LEVELS, SKIP_LEVELS and INCLUDE_BASE directly, so rows of SelectedMembers must
            // hold values there rather than DBNull.
            DataTable table = new DataTable();
            table.Columns.Add(SelectionTable.Dimension, typeof(string));
            table.Columns.Add(SelectionTable.Dimension_Caption, typeof(string));
            table.Columns.Add(SelectionTable.Hierarchy, typeof(string));
            table.Columns.Add(SelectionTable.Hierarchy_Caption, typeof(string));
            table.Columns.Add(SelectionTable.Member, typeof(string));
            table.Columns.Add(SelectionTable.Member_Caption, typeof(string));
            table.Columns.Add(SelectionTable.Num_Levels, typeof(int));
            table.Columns.Add(SelectionTable.Skip_Levels, typeof(int));
            table.Columns.Add(SelectionTable.Include_Base, typeof(bool));
            table.Columns.Add(SelectionTable.Exclude_Selection, typeof(bool));
            table.Columns.Add(SelectionTable.Keyword, typeof(string));
            return table;
        }

        /// <summary>
        /// Returns an empty table with the columns of Keywords.
        /// </summary>
        public static DataTable GetEmptyKeywordTable()
        {
            // This control reads only NAME and CAPTION: NAME goes into the KEYWORD column of a
            // selection, and CAPTION, or NAME when it is empty, is shown.
            DataTable table = new DataTable();
            table.Columns.Add("NAME", typeof(string));
            table.Columns.Add("CAPTION", typeof(string));
            table.Columns.Add("DESCRIPTION", typeof(string));
            table.Columns.Add("DIMENSION", typeof(string));
            table.Columns.Add("HIERARCHY", typeof(string));
            table.Columns.Add("RESOLVES_TO_ONE", typeof(bool));
            table.Columns.Add("MEMBERS", typeof(string));
            table.Columns.Add("MEMBER_DESCRIPTIONS", typeof(string));
            return table;
        }

        public void ApplyRTL()
        {
            // The list view needs RightToLeftLayout as well as the inherited RightToLeft to mirror
            // its layout.
            this.RightToLeft = RightToLeft.Yes;
            _selectionList.RightToLeftLayout = true;
        }

        /// <summary>
        /// Fills the hierarchy list, the members tree and the selection list. With
        /// keepCurrentHierarchy the hierarchy shown before stays shown; otherwise the hierarchy of
        /// the first selected member, or the first one of InitialDimension, is shown.
        /// </summary>
        public void FillDisplay(bool keepCurrentHierarchy)
        {
            try
            {
                // Set before the combo is touched; the finally block clears it even when filling
                // fails.
                _filling = true;
                string shownHierarchy = null;
                // The current hierarchy is kept only if one was shown; otherwise the hierarchy of
                // the first selection row is wanted.
                if (keepCurrentHierarchy && _currentHierarchy != null)
                {
                    shownHierarchy = _currentHierarchy[SelectionTable.Hierarchy].ToString();
                }
                else if (_selectedMembers.Rows.Count > 0)
                {
                    shownHierarchy = _selectedMembers.Rows[0][SelectionTable.Hierarchy].ToString();
                }

                _hierarchyRows.Clear();
                _hierarchyCombo.Items.Clear();
                int shownIndex = -1;
                foreach (DataRow row in _selectableMembers.Rows)
                {
                    // The first row matching the wanted hierarchy wins, or, when none is wanted,
                    // the first row of InitialDimension. E.g. with no selections shownHierarchy
                    // stays null and the first row whose DIMENSION equals InitialDimension is
                    // taken; a wanted hierarchy that is not found does not fall back to
                    // InitialDimension but to index 0 below.
                    if (shownIndex == -1 && (row[SelectionTable.Hierarchy].ToString() == shownHierarchy ||
                        (shownHierarchy == null && row[SelectionTable.Dimension].ToString() == _initialDimension)))
                    {
                        shownIndex = _hierarchyRows.Count;
                    }
                    _hierarchyRows.Add(row);
                    _hierarchyCombo.Items.Add(GetCaption(row, SelectionTable.Hierarchy_Caption, SelectionTable.Hierarchy));
                }
                if (shownIndex == -1 && _hierarchyRows.Count > 0)
                {
                    shownIndex = 0;
                }
                // -1 when SelectableMembers is empty, leaving the combo with no selection.
                _hierarchyCombo.SelectedIndex = shownIndex;
                // Stays null, with an empty tree, when there is no hierarchy to show.
                _currentHierarchy = null;
                _tree.Nodes.Clear();
                if (shownIndex >= 0)
                {
                    ShowHierarchy(_hierarchyRows[shownIndex]);
                }

                // Rebuilt with no row selected, which also clears any highlight.
                FillSelectionList(null);
                FillFindToolStrip();
                _keywordsButton.Enabled = _keywords != null && _keywords.Rows.Count > 0;
            }
            catch (Exception e)
            {
                // Failures from ShowHierarchy and GetMembers, already wrapped, are wrapped again
                // with the populate error text in front.
                throw new ApplicationException(MemberSelectionControl_Localization.PopulateControlError + "; " + e.Message, e);
            }
            finally
            {
                _filling = false;
            }
        }

        #endregion

        #region Tree

        private void ShowHierarchy(DataRow hierarchyRow)
        {
            _currentHierarchy = hierarchyRow;
            // Find results belong to the hierarchy they were found in, so they are dropped with
            // it.
            _findResults = null;
            _findStatusLabel.Text = string.Empty;
            _tree.Nodes.Clear();
            _memberRows.Clear();
            _memberNodes.Clear();
            _highlightedNodes.Clear();

            // The engine gets a one-row selection table copied from the hierarchy row; with the
            // NUM_LEVELS -1 of SelectableMembers rows it reads this as all levels below.
            DataTable memberSet = GetEmptySelectionTable();
            memberSet.ImportRow(hierarchyRow);
            _currentMembers = GetMembers(memberSet);
            // Only building the tree is wrapped here; GetMembers wraps its own failures.
            try
            {
                // A member whose parent is not among the members is a top member.
                List<DataRow> topMembers = new List<DataRow>();
                Dictionary<string, List<DataRow>> children = new Dictionary<string, List<DataRow>>();
                // All rows are indexed first because a child may come before its parent in the
                // result.
                foreach (DataRow row in _currentMembers.Rows)
                {
                    _memberRows[row[MembersTable.Member_Unique_Name].ToString()] = row;
                }
                foreach (DataRow row in _currentMembers.Rows)
                {
                    string parent = row[MembersTable.Parent_Unique_Name].ToString();
                    // A parent name not among the rows makes a top member. E.g. A (parent empty),
                    // B (parent A), C (parent B) gives top [A] and children A to [B], B to [C].
                    if (!_memberRows.ContainsKey(parent))
                    {
                        topMembers.Add(row);
                    }
                    else
                    {
                        if (!children.ContainsKey(parent))
                        {
                            children.Add(parent, new List<DataRow>());
                        }
                        children[parent].Add(row);
                    }
                }
                // With incremental loading only the top members get nodes, but _memberRows still
                // holds every row so GetNode can find deeper members and load their ancestors on
                // demand.
                AddNodes(_tree.Nodes, topMembers, _incrementalLoading ? null : children);
            }
            catch (Exception e)
            {
                throw new ApplicationException(MemberSelectionControl_Localization.TreeFillError + "; " + e.Message, e);
            }
        }

        private void AddNodes(TreeNodesCollection nodes, List<DataRow> rows, Dictionary<string, List<DataRow>> children)
        {
            foreach (DataRow row in rows)
            {
                UltraTreeNode node = AddNode(nodes, row);
                // Node keys are unique names, the same keys the children map uses.
                if (children != null && children.ContainsKey(node.Key))
                {
                    AddNodes(node.Nodes, children[node.Key], children);
                }
            }
        }

        private UltraTreeNode AddNode(TreeNodesCollection nodes, DataRow row)
        {
            string name = row[MembersTable.Member_Unique_Name].ToString();
            UltraTreeNode node = nodes.Add(name, row[MembersTable.Member_Caption].ToString());
            // A row loaded later by LoadChildren replaces the one from the hierarchy load.
            _memberRows[name] = row;
            _memberNodes[name] = node;
            // Children not loaded yet: the indicator is forced on until the node is expanded.
            if (_incrementalLoading && row[MembersTable.Children_Cardinality] != DBNull.Value &&
                (int)row[MembersTable.Children_Cardinality] > 0)
            {
                // This forced indicator is also the mark LoadChildren checks to know the children
                // were not fetched yet; without incremental loading nodes keep the default
                // indicator.
                node.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
            }
            if (IsGrayed(row) || IsNotSelectable(row))
            {
                // Gray for either reason, but only IsNotSelectable also stops AddMemberSelection.
                node.Override.NodeAppearance.ForeColor = SystemColors.GrayText;
            }
            return node;
        }

        /// <summary>
        /// Asks the engine for the children of a node whose children were not loaded yet.
        /// </summary>
        private void LoadChildren(UltraTreeNode node)
        {
            // Only nodes marked by AddNode are loaded; reading HasOverride first skips nodes that
            // never had an override set.
            if (!node.HasOverride || node.Override.ShowExpansionIndicator != ShowExpansionIndicator.Always)
            {
                return;
            }
            // The request is the node's member with NUM_LEVELS 1, SKIP_LEVELS 0 and INCLUDE_BASE
            // false, the NextBelow values of GetRuleValues, so only the children come back.
            DataTable memberSet = GetEmptySelectionTable();
            DataRow row = memberSet.NewRow();
            row[SelectionTable.Dimension] = _currentHierarchy[SelectionTable.Dimension];
            row[SelectionTable.Hierarchy] = _currentHierarchy[SelectionTable.Hierarchy];
            row[SelectionTable.Member] = node.Key;
            row[SelectionTable.Num_Levels] = 1;
            row[SelectionTable.Skip_Levels] = 0;
            row[SelectionTable.Include_Base] = false;
            row[SelectionTable.Exclude_Selection] = false;
            row[SelectionTable.Keyword] = string.Empty;
            memberSet.Rows.Add(row);
            DataTable children = GetMembers(memberSet);
            // Reset before the children are added so the next expand does not ask again, even if
            // none came back; if GetMembers throws this is not reached and the next expand
            // retries.
            node.Override.ShowExpansionIndicator = ShowExpansionIndicator.Default;
            foreach (DataRow child in children.Rows)
            {
                // Members that already have a node are skipped so no member gets a second node.
                if (!_memberNodes.ContainsKey(child[MembersTable.Member_Unique_Name].ToString()))
                {
                    AddNode(node.Nodes, child);
                }
            }
        }

        private DataTable GetMembers(DataTable memberSet)
        {
            try
            {
                return _engine.GetMembers(_connectionString, _schema, memberSet);
            }
            catch (Exception e)
            {
                // The error text names the engine call, GetMembers, and carries the engine's
                // message.
                throw new ApplicationException(string.Format(MemberSelectionControl_Localization.ServerError, "GetMembers", e.Message), e);
            }
        }

        /// <summary>
        /// Returns the node of a member, loading and expanding its ancestors as needed; null when
        /// the member is not in the current hierarchy.
        /// </summary>
        private UltraTreeNode GetNode(string memberName)
        {
            UltraTreeNode node;
            // Loaded nodes are returned at once; the recursion below ends at the first ancestor
            // that already has a node.
            if (_memberNodes.TryGetValue(memberName, out node))
            {
                return node;
            }
            DataRow row;
            if (!_memberRows.TryGetValue(memberName, out row))
            {
                return null;
            }
            // Finds the parent node first, loading the chain top down. E.g. with only A loaded,
            // GetNode(C) calls GetNode(B), which gets A, loads A's children and returns B; then
            // B's children are loaded and C is returned. GetNode only loads; FindNext expands the
            // ancestors.
            UltraTreeNode parent = GetNode(row[MembersTable.Parent_Unique_Name].ToString());
            if (parent == null)
            {
                return null;
            }
            LoadChildren(parent);
            // Still null if the engine did not return the member among its parent's children.
            _memberNodes.TryGetValue(memberName, out node);
            return node;
        }

        private bool IsGrayed(DataRow memberRow)
        {
            // Needs both the RespectGrayed bit and a true GRAYED column; DBNull counts as not
            // grayed.
            return (_treeDisplayOption & TreeDisplayOptions.RespectGrayed) == TreeDisplayOptions.RespectGrayed &&
                memberRow[MembersTable.Grayed] != DBNull.Value && (bool)memberRow[MembersTable.Grayed];
        }

        private bool IsNotSelectable(DataRow memberRow)
        {
            // Needs both the RespectNonSelectable bit and a true NOT_SELECTABLE column; DBNull
            // counts as selectable.
            return (_treeDisplayOption & TreeDisplayOptions.RespectNonSelectable) == TreeDisplayOptions.RespectNonSelectable &&
                memberRow[MembersTable.Not_Selectable] != DBNull.Value && (bool)memberRow[MembersTable.Not_Selectable];
        }

        /// <summary>
        /// Marks the tree nodes that a selection row takes in, as far as they are loaded.
        /// </summary>
        private void HighlightNodes(DataRow selectionRow)
        {
            // The old highlight is cleared first, so a null row just removes it.
            foreach (UltraTreeNode node in _highlightedNodes)
            {
                node.Override.NodeAppearance.BackColor = Color.Empty;
            }
            _highlightedNodes.Clear();
            UltraTreeNode memberNode;
            // No highlight for a keyword row, whose member is empty, or for a member that has no
            // node in the current tree.
            if (selectionRow == null || !_memberNodes.TryGetValue(selectionRow[SelectionTable.Member].ToString(), out memberNode))
            {
                return;
            }
            int numLevels = (int)selectionRow[SelectionTable.Num_Levels];
            int skipLevels = (int)selectionRow[SelectionTable.Skip_Levels];
            bool includeBase = (bool)selectionRow[SelectionTable.Include_Base];
            NodeIterator iterator = new NodeIterator(memberNode);
            // The rule is read back from the stored values through GetRule, the same mapping the
            // list's rule text uses.
            switch (GetRule(numLevels, skipLevels, includeBase))
            {
                case SelectionRule.Self:
                    _highlightedNodes.Add(memberNode);
                    break;
                case SelectionRule.SelfAndMembersBelow:
                case SelectionRule.AllMembersBelow:
                    _highlightedNodes = iterator.GetDescendants(includeBase);
                    break;
                case SelectionRule.SelfAndLeafMembersBelow:
                case SelectionRule.LeafMembers:
                    _highlightedNodes = iterator.GetLeaves(includeBase);
                    break;
                case SelectionRule.SameLevel:
                    // SameLevel gets the tree's root nodes and the depth of the member's node.
                    _highlightedNodes = iterator.GetAllAtLevel(_tree.Nodes, memberNode.Level);
                    break;
                default:
                    // Covers SelfAndNextBelow, NextBelow, SelfAndNextSkipping and NextSkipping,
                    // passing the stored counts; e.g. NextBelow passes 1, 0, false.
                    _highlightedNodes = iterator.GetNextLevels(numLevels, skipLevels, includeBase);
                    break;
            }
            foreach (UltraTreeNode node in _highlightedNodes)
            {
                node.Override.NodeAppearance.BackColor = SystemColors.Info;
            }
        }

        #endregion

        #region Selection List

        /// <summary>
        /// NUM_LEVELS, SKIP_LEVELS and INCLUDE_BASE of a rule, as the engine reads them: NUM_LEVELS
        /// -1 is all levels below, SKIP_LEVELS -1 is leaves and -2 is the member's level.
        /// </summary>
        private void GetRuleValues(SelectionRule rule, out int numLevels, out int skipLevels, out bool includeBase)
        {
            // These defaults, 0, 0 and true, are the Self values, which the switch leaves
            // unchanged.
            numLevels = 0;
            skipLevels = 0;
            includeBase = true;
            switch (rule)
            {
                case SelectionRule.NextBelow:
                    includeBase = false;
                    numLevels = 1;
                    break;
                case SelectionRule.SelfAndNextBelow:
                    numLevels = 1;
                    break;
                case SelectionRule.AllMembersBelow:
                    includeBase = false;
                    numLevels = -1;
                    break;
                case SelectionRule.SelfAndMembersBelow:
                    numLevels = -1;
                    break;
                case SelectionRule.LeafMembers:
                    includeBase = false;
                    skipLevels = -1;
                    break;
                case SelectionRule.SelfAndLeafMembersBelow:
                    skipLevels = -1;
                    break;
                case SelectionRule.SameLevel:
                    skipLevels = -2;
                    break;
                case SelectionRule.NextSkipping:
                    includeBase = false;
                    // The skipping rules take the spinner values at the time the member is added.
                    // E.g. SelfAndNextSkipping with levels 2 and skip 1 gives 2, 1, true.
                    numLevels = (int)_levelsUpDown.Value;
                    skipLevels = (int)_skipUpDown.Value;
                    break;
                case SelectionRule.SelfAndNextSkipping:
                    numLevels = (int)_levelsUpDown.Value;
                    skipLevels = (int)_skipUpDown.Value;
                    break;
            }
        }

        private SelectionRule GetRule(int numLevels, int skipLevels, bool includeBase)
        {
            // Checked first so that any positive skip or more than one level reads as a skipping
            // rule. E.g. 2, 0, false gives NextSkipping, but spinner values 1 and 0 read back as
            // SelfAndNextBelow or NextBelow, and 0 and 0 as Self.
            if (skipLevels > 0 || numLevels > 1)
            {
                return includeBase ? SelectionRule.SelfAndNextSkipping : SelectionRule.NextSkipping;
            }
            if (skipLevels == -1)
            {
                return includeBase ? SelectionRule.SelfAndLeafMembersBelow : SelectionRule.LeafMembers;
            }
            if (skipLevels == -2)
            {
                // SameLevel and Self ignore includeBase, so 0, 0, false reads back as Self.
                return SelectionRule.SameLevel;
            }
            if (numLevels == 1)
            {
                return includeBase ? SelectionRule.SelfAndNextBelow : SelectionRule.NextBelow;
            }
            if (numLevels == -1)
            {
                return includeBase ? SelectionRule.SelfAndMembersBelow : SelectionRule.AllMembersBelow;
            }
            return SelectionRule.Self;
        }

        private void FillSelectionList(DataRow selectedRow)
        {
            // Updates are suspended while the list is rebuilt from the table.
            _selectionList.BeginUpdate();
            _selectionList.Items.Clear();
            foreach (DataRow row in _selectedMembers.Rows)
            {
                string ruleText = string.Empty;
                // Keyword rows get no rule text.
                if (row[SelectionTable.Keyword].ToString().Length == 0)
                {
                    int numLevels = (int)row[SelectionTable.Num_Levels];
                    int skipLevels = (int)row[SelectionTable.Skip_Levels];
                    SelectionRule rule = GetRule(numLevels, skipLevels, (bool)row[SelectionTable.Include_Base]);
                    // The rule's caption from the combo, looked up by the rule's index.
                    ruleText = (string)_ruleCombo.Items[(int)rule];
                    if (rule == SelectionRule.SelfAndNextSkipping || rule == SelectionRule.NextSkipping)
                    {
                        // Skipping rules also show their counts, e.g. "(2, 1)".
                        ruleText += string.Format(" ({0}, {1})", numLevels, skipLevels);
                    }
                }
                ListViewItem item = new ListViewItem(new string[] { GetSelectionCaption(row), ruleText });
                // The row in Tag lets remove and highlight work back to the table row.
                item.Tag = row;
                // Excluded selections are shown red; DBNull counts as not excluded.
                if (row[SelectionTable.Exclude_Selection] != DBNull.Value && (bool)row[SelectionTable.Exclude_Selection])
                {
                    item.ForeColor = Color.Red;
                }
                _selectionList.Items.Add(item);
                // Only the row passed in, compared by reference, is selected; null selects none.
                item.Selected = row == selectedRow;
            }
            _selectionList.EndUpdate();
            // Mono raises no SelectedIndexChanged when the list is cleared: the highlight follows here.
            HighlightNodes(selectedRow);
        }

        private string GetSelectionCaption(DataRow row)
        {
            string keyword = row[SelectionTable.Keyword].ToString();
            // For a keyword the caption comes from Keywords by NAME; the keyword itself is shown
            // when Keywords is null or has no such name.
            if (keyword.Length > 0)
            {
                if (_keywords != null)
                {
                    foreach (DataRow keywordRow in _keywords.Rows)
                    {
                        if (keywordRow["NAME"].ToString() == keyword)
                        {
                            return GetCaption(keywordRow, "CAPTION", "NAME");
                        }
                    }
                }
                return keyword;
            }
            DataRow memberRow;
            // With no stored caption the loaded member's caption is used; otherwise GetCaption
            // falls back to the unique name.
            if (row[SelectionTable.Member_Caption].ToString().Length == 0 &&
                _memberRows.TryGetValue(row[SelectionTable.Member].ToString(), out memberRow))
            {
                return memberRow[MembersTable.Member_Caption].ToString();
            }
            return GetCaption(row, SelectionTable.Member_Caption, SelectionTable.Member);
        }

        private static string GetCaption(DataRow row, string captionColumn, string nameColumn)
        {
            string caption = row[captionColumn].ToString();
            // DBNull gives an empty string here, so a null caption also falls back to the name.
            return caption.Length > 0 ? caption : row[nameColumn].ToString();
        }

        /// <summary>
        /// Adds the active tree member with the chosen rule to the selection.
        /// </summary>
        private void AddMemberSelection(bool excludeSelection)
        {
            UltraTreeNode node = _tree.ActiveNode;
            // Needs an active node; a member refused by IsNotSelectable is ignored without a
            // message. Every node has its row in _memberRows because AddNode stores both.
            if (node == null || IsNotSelectable(_memberRows[node.Key]))
            {
                return;
            }
            int numLevels;
            int skipLevels;
            bool includeBase;
            // Relies on the combo holding the rules in enum order; in Single mode the combo is
            // held at Self, giving 0, 0, true.
            GetRuleValues((SelectionRule)_ruleCombo.SelectedIndex, out numLevels, out skipLevels, out includeBase);
            AddSelection(node.Key, node.Text, numLevels, skipLevels, includeBase, excludeSelection, string.Empty);
        }

        private void AddSelection(string member, string memberCaption, int numLevels, int skipLevels, bool includeBase, bool excludeSelection, string keyword)
        {
            // If the user declines to drop several selections, nothing is added.
            if (_selectionMode == SelectionModes.Single && !ClearForSingleSelection())
            {
                return;
            }
            DataRow row = _selectedMembers.NewRow();
            // Dimension and hierarchy come from the shown hierarchy, for keyword rows as well.
            row[SelectionTable.Dimension] = _currentHierarchy[SelectionTable.Dimension];
            row[SelectionTable.Dimension_Caption] = _currentHierarchy[SelectionTable.Dimension_Caption];
            row[SelectionTable.Hierarchy] = _currentHierarchy[SelectionTable.Hierarchy];
            row[SelectionTable.Hierarchy_Caption] = _currentHierarchy[SelectionTable.Hierarchy_Caption];
            row[SelectionTable.Member] = member;
            row[SelectionTable.Member_Caption] = memberCaption;
            row[SelectionTable.Num_Levels] = numLevels;
            row[SelectionTable.Skip_Levels] = skipLevels;
            row[SelectionTable.Include_Base] = includeBase;
            row[SelectionTable.Exclude_Selection] = excludeSelection;
            row[SelectionTable.Keyword] = keyword;
            _selectedMembers.Rows.Add(row);
            // Rebuilding with the new row selected also highlights its nodes.
            FillSelectionList(row);
            // Raised after the row is in the table and in the list.
            OnSelectionListChanged(GetSelectionListChangedEventArgs(true, row));
        }

        /// <summary>
        /// In Single mode the new member replaces the selection; more than one selection is only
        /// dropped after the user agrees.
        /// </summary>
        private bool ClearForSingleSelection()
        {
            // One existing row is replaced without asking; only two or more need the user's
            // consent.
            if (_selectedMembers.Rows.Count > 1 &&
                MessageBox.Show(MemberSelectionControl_Localization.ClearSelectionsMessage, MemberSelectionControl_Localization.MemberSelectionCaption,
                                MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return false;
            }
            // Rows are removed one at a time from the front, each raising SelectionListChanged;
            // AddSelection rebuilds the list afterwards.
            while (_selectedMembers.Rows.Count > 0)
            {
                RemoveSelection(_selectedMembers.Rows[0]);
            }
            return true;
        }

        private void RemoveSelection(DataRow row)
        {
            // The args are read first: a removed row has no values left. Removed, not deleted, so
            // that the table holds only the selections that remain.
            SelectionListChangedEventArgs args = GetSelectionListChangedEventArgs(false, row);
            _selectedMembers.Rows.Remove(row);
            // Raised after the row has left the table, so handlers see only the remaining
            // selections.
            OnSelectionListChanged(args);
        }

        private SelectionListChangedEventArgs GetSelectionListChangedEventArgs(bool itemAdded, DataRow row)
        {
            // Reads EXCLUDE_SELECTION without a DBNull check, so every row reported must hold a
            // value there; the caption is the one the list shows.
            return new SelectionListChangedEventArgs(itemAdded, row[SelectionTable.Dimension].ToString(), row[SelectionTable.Hierarchy].ToString(),
                row[SelectionTable.Member].ToString(), GetSelectionCaption(row), (int)row[SelectionTable.Num_Levels], (int)row[SelectionTable.Skip_Levels],
                (bool)row[SelectionTable.Include_Base], (bool)row[SelectionTable.Exclude_Selection]);
        }

        private void OnSelectionListChanged(SelectionListChangedEventArgs e)
        {
            if (SelectionListChanged != null)
            {
                SelectionListChanged(this, e);
            }
        }

        #endregion

        #region Find

        private void FillFindToolStrip()
        {
            // Shown only when both the property allows it and a search engine is set, on every
            // fill.
            _findToolStrip.Visible = _showFindToolStrip && _searchEngine != null;
            // Options and combo items are added in step, in the order names, descriptions,
            // attributes, each only if the engine supports it. E.g. an engine with only
            // descriptions and attributes gives index 0 Descriptions and 1 Attributes.
            _findInOptions.Clear();
            _findInCombo.Items.Clear();
            if (_searchEngine == null)
            {
                return;
            }
            if (_searchEngine.FindInNamesSupported)
            {
                _findInOptions.Add(FindInOption.Names);
                _findInCombo.Items.Add("In Names");
            }
            if (_searchEngine.FindInDescriptionsSupported)
            {
                _findInOptions.Add(FindInOption.Descriptions);
                _findInCombo.Items.Add("In Descriptions");
            }
            if (_searchEngine.FindInAttributesSupported)
            {
                _findInOptions.Add(FindInOption.Attributes);
                _findInCombo.Items.Add(MemberSelectionControl_Localization.InAttributeValue);
            }
            if (_findInCombo.Items.Count > 0)
            {
                // The first supported option is preselected.
                _findInCombo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Moves to the next match of the find; the first click after a change of the find options
        /// asks the search engine.
        /// </summary>
        private void FindNext()
        {
            _findStatusLabel.Text = string.Empty;
            // Null results mean this click runs a new search with the current options.
            if (_findResults == null)
            {
                FindOptions findOptions = new FindOptions();
                findOptions.FindString = _findTextBox.Text;
                findOptions.FindIn = _findInOptions[_findInCombo.SelectedIndex];
                findOptions.AttributeName = _attributeCombo.Text;
                findOptions.CaseSensitive = _matchCaseButton.Checked;
                try
                {
                    // Searches the member table the last ShowHierarchy loaded, not the children
                    // loaded later on expand.
                    _findResults = _searchEngine.Find(_currentHierarchy[SelectionTable.Dimension].ToString(), _currentHierarchy[SelectionTable.Hierarchy].ToString(), _currentMembers, findOptions);
                }
                catch (Exception e)
                {
                    MessageBox.Show(string.Format(MemberSelectionControl_Localization.ServerError, "Find", e.Message), MemberSelectionControl_Localization.MemberSelectionCaption);
                    // Results stay null, so the next click searches again.
                    return;
                }
                _findIndex = 0;
                if (_findResults.Rows.Count == 0)
                {
                    // Cleared so the next click searches again rather than stepping through an
                    // empty result.
                    _findResults = null;
                    _findStatusLabel.Text = MemberSelectionControl_Localization.NoMatchFound;
                    return;
                }
            }
            if (_findIndex >= _findResults.Rows.Count)
            {
                // Past the last match the results are dropped, so the next click searches anew and
                // starts from the first match again.
                _findResults = null;
                _findStatusLabel.Text = MemberSelectionControl_Localization.NoMoreMatchFound;
                return;
            }
            // The index moves on before the node is looked up, so a match without a node is passed
            // over on the next click.
            UltraTreeNode node = GetNode(_findResults.Rows[_findIndex++][MembersTable.Member_Unique_Name].ToString());
            if (node == null)
            {
                _findStatusLabel.Text = MemberSelectionControl_Localization.MemberNotFoundError;
                return;
            }
            // Each ancestor up to the root is expanded so the node can be seen; GetNode has
            // already loaded them.
            for (UltraTreeNode parent = node.Parent; parent != null; parent = parent.Parent)
            {
                parent.Expanded = true;
            }
            // Making it the active node means Choose would add this member.
            _tree.ActiveNode = node;
            node.BringIntoView();
        }

        #endregion

        #region Event Handlers

        private void _hierarchyCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the index changes FillDisplay makes and a cleared combo.
            if (_filling || _hierarchyCombo.SelectedIndex < 0)
            {
                return;
            }
            // Kept to decide whether the dimension changed; null on the first show, which counts
            // as a change.
            string previousDimension = _currentHierarchy == null ? null : _currentHierarchy[SelectionTable.Dimension].ToString();
            try
            {
                ShowHierarchy(_hierarchyRows[_hierarchyCombo.SelectedIndex]);
            }
            catch (Exception ex)
            {
                // ShowHierarchy sets _currentHierarchy and clears the tree before asking the
                // engine, so after a failure the new hierarchy is current with an empty tree and
                // neither event is raised.
                MessageBox.Show(ex.Message, MemberSelectionControl_Localization.MemberSelectionCaption);
                return;
            }
            string dimension = _currentHierarchy[SelectionTable.Dimension].ToString();
            if (dimension != previousDimension && DimensionChanged != null)
            {
                DimensionChanged(this, new DimensionChangedEventArgs(dimension));
            }
            // Raised on every successful change, after DimensionChanged when that is raised too.
            if (HierarchyChanged != null)
            {
                HierarchyChanged(this, new HierarchyChangedEventArgs(_currentHierarchy[SelectionTable.Hierarchy].ToString(), dimension));
            }
        }

        private void _tree_BeforeExpand(object sender, CancelableNodeEventArgs e)
        {
            try
            {
                // Children are fetched just before the first expansion; a failure is shown and the
                // expansion is not cancelled.
                LoadChildren(e.TreeNode);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MemberSelectionControl_Localization.MemberSelectionCaption);
            }
        }

        private void _ruleCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The spinners matter only to the two skipping rules, so they are enabled only for
            // them.
            bool skipping = _ruleCombo.SelectedIndex == (int)SelectionRule.SelfAndNextSkipping || _ruleCombo.SelectedIndex == (int)SelectionRule.NextSkipping;
            _levelsUpDown.Enabled = skipping;
            _skipUpDown.Enabled = skipping;
        }

        private void _chooseButton_Click(object sender, EventArgs e)
        {
            AddMemberSelection(false);
        }

        private void _excludeButton_Click(object sender, EventArgs e)
        {
            AddMemberSelection(true);
        }

        private void _keywordsButton_Click(object sender, EventArgs e)
        {
            // The menu is rebuilt from Keywords on each click; the button is enabled only when
            // Keywords has rows.
            _keywordsMenu.Items.Clear();
            foreach (DataRow keywordRow in _keywords.Rows)
            {
                ToolStripItem item = _keywordsMenu.Items.Add(GetCaption(keywordRow, "CAPTION", "NAME"));
                item.Tag = keywordRow;
                item.Click += new EventHandler(KeywordItem_Click);
            }
            // Opens just below the button.
            _keywordsMenu.Show(_keywordsButton, new Point(0, _keywordsButton.Height));
        }

        private void KeywordItem_Click(object sender, EventArgs e)
        {
            DataRow keywordRow = (DataRow)((ToolStripItem)sender).Tag;
            // A keyword selection has an empty member, the Self values 0, 0, true, is never
            // excluded and stores NAME in KEYWORD.
            AddSelection(string.Empty, GetCaption(keywordRow, "CAPTION", "NAME"), 0, 0, true, false, keywordRow["NAME"].ToString());
        }

        private void _removeButton_Click(object sender, EventArgs e)
        {
            if (_selectionList.SelectedItems.Count == 0)
            {
                return;
            }
            // Single mode must keep its one member; a new member replaces it instead.
            if (_selectionMode == SelectionModes.Single)
            {
                MessageBox.Show(MemberSelectionControl_Localization.RemoveMemberPrompt, MemberSelectionControl_Localization.RemoveMemberCaption);
                return;
            }
            try
            {
                // Each selected item's row is removed from the table; the list items still hold
                // their rows until the list is rebuilt after the loop.
                foreach (ListViewItem item in _selectionList.SelectedItems)
                {
                    RemoveSelection((DataRow)item.Tag);
                }
                // Rebuilt with nothing selected, which also clears the highlight.
                FillSelectionList(null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(MemberSelectionControl_Localization.DeleteSelectionError + "; " + ex.Message, MemberSelectionControl_Localization.MemberSelectionCaption);
            }
        }

        private void _selectionList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nodes are highlighted only for exactly one selected item; none or several clears the
            // highlight.
            HighlightNodes(_selectionList.SelectedItems.Count == 1 ? (DataRow)_selectionList.SelectedItems[0].Tag : null);
        }

        private void _findInCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Results from another search place are dropped so the next click searches again.
            _findResults = null;
            bool attributes = _findInCombo.SelectedIndex >= 0 && _findInOptions[_findInCombo.SelectedIndex] == FindInOption.Attributes;
            _attributeCombo.Visible = attributes;
            // Attribute names are fetched the first time Attributes is chosen, from the dimension
            // of the hierarchy shown then.
            if (attributes && _attributeCombo.Items.Count == 0)
            {
                try
                {
                    foreach (string attribute in _searchEngine.GetAttributes(_currentHierarchy[SelectionTable.Dimension].ToString()))
                    {
                        _attributeCombo.Items.Add(attribute);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format(MemberSelectionControl_Localization.ServerError, "GetAttributes", ex.Message), MemberSelectionControl_Localization.MemberSelectionCaption);
                }
            }
        }

        private void FindOptionChanged(object sender, EventArgs e)
        {
            // Any other find option change also makes the next click search anew.
            _findResults = null;
        }

        private void _findNextButton_Click(object sender, EventArgs e)
        {
            FindNext();
        }

        private void _applyButton_Click(object sender, EventArgs e)
        {
            // Reports only the first row, which in Single mode is the one selection; nothing
            // happens with no rows or no handler.
            if (_selectedMembers.Rows.Count > 0 && SingleSelectionApplied != null)
            {
                DataRow row = _selectedMembers.Rows[0];
                SingleSelectionApplied(this, new SingleSelectionAppliedEventArgs(row[SelectionTable.Dimension].ToString(), row[SelectionTable.Hierarchy].ToString(),
                    row[SelectionTable.Member].ToString(), GetSelectionCaption(row)));
            }
        }

        private void _okButton_Click(object sender, EventArgs e)
        {
            if (OKButtonClicked != null)
            {
                // Only raises the event; the selections are already in SelectedMembers.
                OKButtonClicked(this, EventArgs.Empty);
            }
        }

        private void _cancelButton_Click(object sender, EventArgs e)
        {
            if (CancelButtonClicked != null)
            {
                // Only raises the event; rows already added or removed stay as they are.
                CancelButtonClicked(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
