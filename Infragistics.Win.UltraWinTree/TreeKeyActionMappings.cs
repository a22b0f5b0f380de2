/*
 * Builds the tree control's default keyboard table and the table of state bits each action needs.
 * Each key row ties a key, an action, state bits that must be off and on, and modifier keys that
 * must be up and down; the order follows the base row constructor's parameters. The rows are not
 * added at construction. The indexer, the enumerator, CopyTo and the base Add each call
 * VerifyMappingsAreLoaded first, so LoadDefaultMappings runs once, on first use. The action table
 * is built separately and lazily by the base IsActionAllowed, and then answers whether an action
 * may run in a given state, whatever key asked for it.
 */
using System;
using Infragistics.Shared;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
	#region TreeKeyActionMappings Class

	/// <summary>
	/// Represents a collection of keyboard mappings that define the behavior of the UltraTreeControl when keys are pressed.
	/// </summary>
	public class TreeKeyActionMappings : Infragistics.Win.KeyActionMappingsBase
	{
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="TreeKeyActionMappings"/> class.
        /// </summary>
        public TreeKeyActionMappings() : base(75)
		{}
        #endregion //Constructor

        #region LoadDefaultMappings

        /// <summary>
		/// Loads the default mappings.
		/// </summary>
		public override void LoadDefaultMappings()
		{
            // The base VerifyMappingsAreLoaded sets its loaded flag before it calls this method,
            // so each Add below, which verifies again, finds the flag set and does not re-enter.
            // Right moves on to the next node only when the node has children and is not
            // expandable (Ctrl and Alt up). Row 36 handles the expandable case, so one
            // NodeExpandable bit picks between them.
            this.Add(new TreeKeyActionMapping(Keys.Right,					UltraTreeAction.NextNode,					UltraTreeState.InEdit | UltraTreeState.NodeExpandable,	UltraTreeState.NodeHasChildren,	    SpecialKeys.AltCtrl,	0));
            // Left goes to the parent only for a child node that is not expanded. An expanded node
            // falls to the CollapseNode row below, so Left first collapses, then climbs on the
            // next press.
            this.Add(new TreeKeyActionMapping(Keys.Left,					UltraTreeAction.ParentNode,					UltraTreeState.InEdit | UltraTreeState.NodeExpanded,	UltraTreeState.NodeChild,		    SpecialKeys.AltCtrl,	0));
            // Rows like this disallow Alt and Ctrl but not Shift. Shift with these keys still
            // matches the plain navigation action.
            this.Add(new TreeKeyActionMapping(Keys.Up,						UltraTreeAction.PrevNode,					UltraTreeState.InEdit,	                0,	            SpecialKeys.AltCtrl,	0));
            this.Add(new TreeKeyActionMapping(Keys.Down,					UltraTreeAction.NextNode,					UltraTreeState.InEdit,	                0,	            SpecialKeys.AltCtrl,	0));
            this.Add(new TreeKeyActionMapping(Keys.Home,					UltraTreeAction.FirstNode,					UltraTreeState.InEdit,	                0,	            SpecialKeys.AltCtrl,	0));
            this.Add(new TreeKeyActionMapping(Keys.End,					    UltraTreeAction.LastNode,					UltraTreeState.InEdit,	                0,	            SpecialKeys.AltCtrl,	0));
            // Alt is the only modifier disallowed here. Ctrl+Right on an expandable node therefore
            // matches this row as well as the Ctrl row further down, and both name ExpandNode.
            this.Add(new TreeKeyActionMapping(Keys.Right,					UltraTreeAction.ExpandNode,					UltraTreeState.InEdit,	                UltraTreeState.NodeExpandable,	    SpecialKeys.Alt,	0));
            this.Add(new TreeKeyActionMapping(Keys.Left,					UltraTreeAction.CollapseNode,				UltraTreeState.InEdit,	                UltraTreeState.NodeExpanded,		SpecialKeys.Alt,	0));
            this.Add(new TreeKeyActionMapping(Keys.Prior,					UltraTreeAction.PageUp,						UltraTreeState.InEdit,	                0,	            SpecialKeys.AltCtrl,	0));
            this.Add(new TreeKeyActionMapping(Keys.Next,					UltraTreeAction.PageDown,					UltraTreeState.InEdit,	                0,	            SpecialKeys.AltCtrl,	0));
            // Escape needs InEdit and rejects Alt only. Ctrl+Escape and Shift+Escape still leave
            // edit mode without saving.
            this.Add(new TreeKeyActionMapping(Keys.Escape,					UltraTreeAction.ExitEditMode,				0,	                UltraTreeState.InEdit,	            SpecialKeys.Alt,	0));
            // Enter saves only while editing, with Alt and Ctrl up. Outside edit mode the required
            // InEdit bit is off, so no row maps a plain Enter.
            this.Add(new TreeKeyActionMapping(Keys.Enter,					UltraTreeAction.ExitEditModeAndSave,		0,	                UltraTreeState.InEdit,	            SpecialKeys.AltCtrl,	0));
            // F2 acts as a toggle. This row needs InEdit off and the next needs it on, so exactly
            // one of the two matches any F2 press without Alt.
            this.Add(new TreeKeyActionMapping(Keys.F2,						UltraTreeAction.EnterEditMode,				UltraTreeState.InEdit,	                0,				SpecialKeys.Alt,	0));
            this.Add(new TreeKeyActionMapping(Keys.F2,						UltraTreeAction.ExitEditModeAndSave,		0,	                UltraTreeState.InEdit,	            SpecialKeys.Alt,	0));
            // Numpad multiply expands all only with Shift, Alt and Ctrl all up.
            this.Add(new TreeKeyActionMapping(Keys.Multiply,				UltraTreeAction.ExpandAllNode,				UltraTreeState.InEdit,	                0,	            SpecialKeys.All,	0));
            // The numpad plus and minus rows carry the same state bits as the Alt-free Right and
            // Left rows, so they expand and collapse under the same conditions.
            this.Add(new TreeKeyActionMapping(Keys.Add,						UltraTreeAction.ExpandNode,					UltraTreeState.InEdit,	                UltraTreeState.NodeExpandable,		SpecialKeys.Alt,	0));
            this.Add(new TreeKeyActionMapping(Keys.Subtract,				UltraTreeAction.CollapseNode,				UltraTreeState.InEdit,	                UltraTreeState.NodeExpanded,		SpecialKeys.Alt,	0));
            // Backspace climbs to the parent whenever the node is a child, expanded or not. Unlike
            // Left, it never collapses first.
            this.Add(new TreeKeyActionMapping(Keys.Back,					UltraTreeAction.ParentNode,					UltraTreeState.InEdit,	                UltraTreeState.NodeChild,	        SpecialKeys.AltCtrl,	0));

            // Ctrl+Space toggles selection. Ctrl is required here and disallowed in the Space rows
            // that follow, so this row never matches together with them.
            this.Add(new TreeKeyActionMapping(Keys.Space,					UltraTreeAction.ToggleSelection,			UltraTreeState.InEdit,	                0,	            SpecialKeys.Alt,    SpecialKeys.Ctrl));
            // A plain Space matches this row and the next one, since both share key, state and
            // modifier columns. The two actions are listed in this order.
            this.Add(new TreeKeyActionMapping(Keys.Space,					UltraTreeAction.ClearAllSelectedNodes,		UltraTreeState.InEdit,	                0,	            SpecialKeys.AltCtrl,	0));
            this.Add(new TreeKeyActionMapping(Keys.Space,					UltraTreeAction.SelectActiveNode,			UltraTreeState.InEdit,	                0,                SpecialKeys.AltCtrl,	0));
            // The checkbox and option button rows need IsCheckbox or IsOptionButton on. Only a
            // node showing such an element adds these actions to a plain Space.
            this.Add(new TreeKeyActionMapping(Keys.Space,					UltraTreeAction.ToggleCheckbox,				UltraTreeState.InEdit,	                UltraTreeState.IsCheckbox,	        SpecialKeys.AltCtrl,	0));
            this.Add(new TreeKeyActionMapping(Keys.Space,					UltraTreeAction.CheckOptionButton,			UltraTreeState.InEdit,	                UltraTreeState.IsOptionButton,		SpecialKeys.AltCtrl,	0));
            // Delete removes nodes only outside edit mode and with none of Shift, Alt or Ctrl held.
            this.Add(new TreeKeyActionMapping(Keys.Delete,					UltraTreeAction.DeleteNodes,				UltraTreeState.InEdit,	                0,	            SpecialKeys.All,	0));

            // Ctrl+Right and Ctrl+Left expand and collapse with the same state bits as the plain
            // rows. The Ctrl+Right path still advances without Ctrl, since row 30 disallows Ctrl.
            this.Add(new TreeKeyActionMapping(Keys.Right,					UltraTreeAction.ExpandNode,							UltraTreeState.InEdit,       UltraTreeState.NodeExpandable,			SpecialKeys.Alt,    SpecialKeys.Ctrl));
            this.Add(new TreeKeyActionMapping(Keys.Left,					UltraTreeAction.CollapseNode,						UltraTreeState.InEdit,       UltraTreeState.NodeExpanded,			SpecialKeys.Alt,    SpecialKeys.Ctrl));

            // The NoSelect variants need Ctrl down and Alt up, while rows 32 to 39 disallow Ctrl.
            // A navigation key therefore matches exactly one of the two sets. For example,
            // Ctrl+Down fails row 33 and matches only this group.
            this.Add(new TreeKeyActionMapping(Keys.Up,						UltraTreeAction.PrevNodeNoSelect,					UltraTreeState.InEdit,       0,					SpecialKeys.Alt,    SpecialKeys.Ctrl));
            this.Add(new TreeKeyActionMapping(Keys.Down,					UltraTreeAction.NextNodeNoSelect,					UltraTreeState.InEdit,       0,					SpecialKeys.Alt,    SpecialKeys.Ctrl));
            this.Add(new TreeKeyActionMapping(Keys.Home,					UltraTreeAction.FirstNodeNoSelect,					UltraTreeState.InEdit,       0,					SpecialKeys.Alt,    SpecialKeys.Ctrl));
            this.Add(new TreeKeyActionMapping(Keys.End,						UltraTreeAction.LastNodeNoSelect,					UltraTreeState.InEdit,       0,					SpecialKeys.Alt,    SpecialKeys.Ctrl));
            this.Add(new TreeKeyActionMapping(Keys.Prior,					UltraTreeAction.PageUpNoSelect,						UltraTreeState.InEdit,       0,					SpecialKeys.Alt,    SpecialKeys.Ctrl));
            this.Add(new TreeKeyActionMapping(Keys.Next,					UltraTreeAction.PageDownNoSelect,					UltraTreeState.InEdit,       0,					SpecialKeys.Alt,    SpecialKeys.Ctrl));

            // Ctrl+X, Ctrl+C and Ctrl+V work only outside edit mode, with Shift and Alt up. Each
            // also needs its own Allow bit in the state.
            this.Add(new TreeKeyActionMapping(Keys.X,						UltraTreeAction.Cut,								UltraTreeState.InEdit,       UltraTreeState.AllowCut,				SpecialKeys.ShiftAlt,     SpecialKeys.Ctrl));
            this.Add(new TreeKeyActionMapping(Keys.C,						UltraTreeAction.Copy,								UltraTreeState.InEdit,       UltraTreeState.AllowCopy,				SpecialKeys.ShiftAlt,     SpecialKeys.Ctrl));
            this.Add(new TreeKeyActionMapping(Keys.V,						UltraTreeAction.Paste,								UltraTreeState.InEdit,       UltraTreeState.AllowPaste,				SpecialKeys.ShiftAlt,     SpecialKeys.Ctrl));

            // These are the alternate clipboard keys: Shift+Delete cuts, Ctrl+Insert copies and
            // Shift+Insert pastes. Shift+Delete excludes Ctrl and Alt, so it never reaches the
            // DeleteNodes row, which excludes Shift, Alt and Ctrl.
            this.Add(new TreeKeyActionMapping(Keys.Delete,					UltraTreeAction.Cut,								UltraTreeState.InEdit,       UltraTreeState.AllowCut,				SpecialKeys.AltCtrl,    SpecialKeys.Shift));
            // Ctrl+Insert copies, with Shift and Alt disallowed. Shift+Insert on the next row
            // requires Shift and disallows Ctrl, so the two Insert rows never match together.
            this.Add(new TreeKeyActionMapping(Keys.Insert,					UltraTreeAction.Copy,								UltraTreeState.InEdit,       UltraTreeState.AllowCopy,				SpecialKeys.ShiftAlt,     SpecialKeys.Ctrl));
            this.Add(new TreeKeyActionMapping(Keys.Insert,					UltraTreeAction.Paste,								UltraTreeState.InEdit,       UltraTreeState.AllowPaste,				SpecialKeys.AltCtrl,    SpecialKeys.Shift));

		}
		#endregion //LoadDefaultMappings

		#region this[int index]

		/// <summary>
		/// Returns the TreeKeyActionMapping object at the specified index.
		/// </summary>
		new public TreeKeyActionMapping this[int index] 
		{
			// Both accessors load the defaults first. Index 0 therefore addresses the first
			// default row even when the collection has not been touched before.
			get
			{
                this.VerifyMappingsAreLoaded();
				// The result is cast to TreeKeyActionMapping. A row of another
				// KeyActionMappingBase type added through the base Add would make this cast throw.
				return (TreeKeyActionMapping)this.GetItem(index);

			}
            // The setter replaces a row in place through List rather than through Add.
            set
            {
                // Loading first keeps the index meaningful, and it sets the flag so the defaults
                // are never loaded later on top of a replaced row.
                this.VerifyMappingsAreLoaded();
                // The setter does not check whether the new value is null or of the tree's row
                // type.
                this.List[index] = value;
            }
		}

		#endregion //this[int index]	
	
		#region GetEnumerator

		/// <summary>
		/// Returns an enumerator that can iterate through the collection.
		/// </summary>
		new public TreeKeyActionMappingEnumerator GetEnumerator()
		{
            // The enumerator is created only after loading. Iterating a fresh collection yields
            // the default rows rather than nothing.
            this.VerifyMappingsAreLoaded();
			return new TreeKeyActionMappingEnumerator( this );
		}

		#endregion //GetEnumerator

		#region CopyTo Method

		/// <summary>
		/// Copies the entire collection into an existing array beginning at a specified index within the target array.
		/// </summary>
		public void CopyTo( TreeKeyActionMapping[] array, int index ) 
		{
            // Loading before copying means a fresh collection copies the default rows into the
            // array.
            this.VerifyMappingsAreLoaded();
			base.CopyTo(array, index);
		}

		#endregion //CopyTo Method

        #region TreeKeyActionMappingEnumerator

        /// <summary>
        /// Provides the ability to iterate through the items of a <see cref="TreeKeyActionMappings"/> object.
        /// </summary>
        public class TreeKeyActionMappingEnumerator : Infragistics.Shared.DisposableObjectEnumeratorBase
	    {
            /// <summary>
            /// Initializes a new instance of the <see cref="TreeKeyActionMappings.TreeKeyActionMappingEnumerator"/> class.
            /// </summary>
            /// <param name="mappings">The <see cref="TreeKeyActionMappings"/> object that will be iterated.</param>
            public TreeKeyActionMappingEnumerator( TreeKeyActionMappings mappings ) : base( mappings ) {}

            /// <summary>
            /// Gets the current item in the collection.
            /// </summary>
            new public TreeKeyActionMapping Current { get { return (TreeKeyActionMapping)((System.Collections.IEnumerator)this).Current; } }
        }

        #endregion //TreeKeyActionMappingEnumerator
		
        #region CreateActionStateMappingsCollection

        /// <summary>
        /// Called when the mapping table needs to be reset.
        /// </summary>
        /// <returns>A new collection representing the state/action mappings.</returns>
        protected override Infragistics.Win.KeyActionMappingsBase.ActionStateMappingsCollection CreateActionStateMappingsCollection()
        {
            // The base IsActionAllowed scans these rows and returns true if any row for the action
            // has none of its disallowed bits set and all of its required bits set. Several rows
            // for one action therefore widen what is allowed. The repeated ExpandNode and
            // CollapseNode rows change nothing. For NextNode with state NodeExpandable, the first
            // row fails on its disallowed bit, but the second passes: InEdit is off and 0 bits are
            // required. The action is allowed. For ExitEditMode with state 0, (0 & InEdit) is 0,
            // not InEdit, so the action is refused. Cut, Copy and Paste check only their Allow
            // bits here; the InEdit check for their keys lives in the key rows above.
            ActionStateMapping[] mappings = new ActionStateMapping[]
            {
                new ActionStateMapping(UltraTreeAction.NextNode,                    (long)(UltraTreeState.NodeExpandable), (long)(UltraTreeState.NodeHasChildren)), 
                new ActionStateMapping(UltraTreeAction.ParentNode,                  (long)(UltraTreeState.NodeExpanded), (long)(UltraTreeState.NodeChild)), 
                new ActionStateMapping(UltraTreeAction.PrevNode,                    (long)(UltraTreeState.InEdit), 0L),
                new ActionStateMapping(UltraTreeAction.NextNode,                    (long)(UltraTreeState.InEdit), 0L),
                new ActionStateMapping(UltraTreeAction.FirstNode,                   (long)(UltraTreeState.InEdit), 0L),
                new ActionStateMapping(UltraTreeAction.LastNode,                    (long)(UltraTreeState.InEdit), 0L),
                new ActionStateMapping(UltraTreeAction.ExpandNode,                  (long)(UltraTreeState.InEdit), (long)(UltraTreeState.NodeExpandable)),
                new ActionStateMapping(UltraTreeAction.CollapseNode,                (long)(UltraTreeState.InEdit), (long)(UltraTreeState.NodeExpanded)), 
                new ActionStateMapping(UltraTreeAction.PageUp,                      (long)(UltraTreeState.InEdit), 0L),
                new ActionStateMapping(UltraTreeAction.PageDown,                    (long)(UltraTreeState.InEdit), 0L),
                new ActionStateMapping(UltraTreeAction.ExitEditMode,                0L, (long)(UltraTreeState.InEdit)),
                new ActionStateMapping(UltraTreeAction.ExitEditModeAndSave,         0L, (long)(UltraTreeState.InEdit)),
                new ActionStateMapping(UltraTreeAction.EnterEditMode,               (long)(UltraTreeState.InEdit), 0L),
                new ActionStateMapping(UltraTreeAction.ExpandAllNode,               (long)(UltraTreeState.InEdit), 0L),
                new ActionStateMapping(UltraTreeAction.ExpandNode,                  (long)(UltraTreeState.InEdit), (long)(UltraTreeState.NodeExpandable)), 
                new ActionStateMapping(UltraTreeAction.CollapseNode,                (long)(UltraTreeState.InEdit), (long)UltraTreeState.NodeExpanded), 
                new ActionStateMapping(UltraTreeAction.ParentNode,                  (long)(UltraTreeState.InEdit), (long)(UltraTreeState.NodeChild)),
                new ActionStateMapping(UltraTreeAction.ToggleSelection,             (long)(UltraTreeState.InEdit), 0L), 
                new ActionStateMapping(UltraTreeAction.ClearAllSelectedNodes,       (long)(UltraTreeState.InEdit), 0L), 
                new ActionStateMapping(UltraTreeAction.SelectActiveNode,            (long)(UltraTreeState.InEdit), 0L), 
                new ActionStateMapping(UltraTreeAction.ToggleCheckbox,              (long)(UltraTreeState.InEdit), (long)(UltraTreeState.IsCheckbox)), 
                new ActionStateMapping(UltraTreeAction.CheckOptionButton,           (long)(UltraTreeState.InEdit), (long)(UltraTreeState.IsOptionButton)), 
                new ActionStateMapping(UltraTreeAction.DeleteNodes,                 (long)(UltraTreeState.InEdit), 0L), 
                new ActionStateMapping(UltraTreeAction.ExpandNode,                  (long)(UltraTreeState.InEdit), (long)(UltraTreeState.NodeExpandable)),
                new ActionStateMapping(UltraTreeAction.CollapseNode,                (long)(UltraTreeState.InEdit), (long)UltraTreeState.NodeExpanded),
                new ActionStateMapping(UltraTreeAction.PrevNodeNoSelect,            (long)(UltraTreeState.InEdit), 0L),
                new ActionStateMapping(UltraTreeAction.NextNodeNoSelect,            (long)(UltraTreeState.InEdit), 0L),
                new ActionStateMapping(UltraTreeAction.FirstNodeNoSelect,           (long)(UltraTreeState.InEdit), 0L),
                new ActionStateMapping(UltraTreeAction.LastNodeNoSelect,            (long)(UltraTreeState.InEdit), 0L),
                new ActionStateMapping(UltraTreeAction.PageUpNoSelect,              (long)(UltraTreeState.InEdit), 0L),
                new ActionStateMapping(UltraTreeAction.PageDownNoSelect,            (long)(UltraTreeState.InEdit), 0L),
                new ActionStateMapping(UltraTreeAction.Cut,                         0L,  (long)(UltraTreeState.AllowCut)),
                new ActionStateMapping(UltraTreeAction.Copy,                        0L,  (long)(UltraTreeState.AllowCopy)),
                new ActionStateMapping(UltraTreeAction.Paste,                       0L, (long)(UltraTreeState.AllowPaste)),
            };

            // The base keeps this collection after its first IsActionAllowed call and never
            // rebuilds it. The method therefore runs at most once per instance through that path.
            return new ActionStateMappingsCollection(mappings);
        }

        #endregion //CreateActionStateMappingsCollection
    }
    #endregion //TreeKeyActionMappings Class
}
