/*
 * Drives MemSelControl on a shown form, using an in-memory engine that serves a six-member
 * geography tree. The tests check choosing with a rule and levels, removing, single-selection
 * mode, and find reaching members that are not loaded yet. Show adds the control and shows the
 * form first. It then sets one selectable hierarchy, an empty selection, the same engine for
 * loading and for search, and the loading and selection modes. FillDisplay builds the tree last.
 * The tests reach inner controls by their names through Find.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Ixritra.PM.MemberSelection;
using Xunit;

namespace Ixritra.Tests
{
    public class MemSelControlTests
    {
        // World > Europe > France, Germany; World > Asia > Japan
        private static DataTable Members()
        {
            DataTable table = new DataTable();
            foreach (string column in new[] { "MEMBER_UNIQUE_NAME", "MEMBER_CAPTION", "PARENT_UNIQUE_NAME" })
            {
                table.Columns.Add(column, typeof(string));
            }
            table.Columns.Add("CHILDREN_CARDINALITY", typeof(int));
            table.Columns.Add("GRAYED", typeof(bool));
            table.Columns.Add("NOT_SELECTABLE", typeof(bool));
            string[,] members = { { "World", "" }, { "Europe", "World" }, { "France", "Europe" }, { "Germany", "Europe" }, { "Asia", "World" }, { "Japan", "Asia" } };
            for (int i = 0; i < members.GetLength(0); i++)
            {
                // Each parent gets a count of 1 and each leaf 0, whatever its real number of
                // children.
                int children = members[i, 0] == "World" || members[i, 0] == "Europe" || members[i, 0] == "Asia" ? 1 : 0;
                // Captions are the unique name plus " caption". World's parent is empty, and both
                // flags start false.
                table.Rows.Add(members[i, 0], members[i, 0] + " caption", members[i, 1], children, false, false);
            }
            return table;
        }

        // A hierarchy row gives all members, a member row its children.
        private class Engine : IMemselQuery, IMemselSearch
        {
            public DataTable Table = Members();
            /// <summary>
            /// Reads the requested member from the first row of memberSet. An empty name uses an
            /// empty filter, which selects every row; any other name selects the rows whose parent
            /// it is. Clone copies only the columns, so ImportRow fills a new table.
            /// </summary>
            public DataTable GetMembers(string connectionString, string schema, DataTable memberSet)
            {
                string member = memberSet.Rows[0]["MEMBER"].ToString();
                DataTable result = Table.Clone();
                foreach (DataRow row in Table.Select(member.Length == 0 ? "" : "PARENT_UNIQUE_NAME = '" + member + "'"))
                {
                    result.ImportRow(row);
                }
                return result;
            }
            public bool FindInNamesSupported { get { return true; } }
            public bool FindInDescriptionsSupported { get { return false; } }
            public bool FindInAttributesSupported { get { return false; } }
            public DataTable Find(string dimension, string hierarchy, DataTable currentMembers, FindOptions findOptions)
            {
                DataTable result = Table.Clone();
                // A LIKE pattern with a wildcard at both ends matches any unique name that
                // contains the find text. For example, "Jap" matches Japan whether or not the tree
                // has loaded it.
                foreach (DataRow row in Table.Select("MEMBER_UNIQUE_NAME LIKE '*" + findOptions.FindString + "*'"))
                {
                    result.ImportRow(row);
                }
                return result;
            }
            public List<string> GetAttributes(string dimension) { return new List<string>(); }
        }

        private static MemSelControl Show(Form form, bool incremental, MemSelControl.SelectionModes mode)
        {
            Engine engine = new Engine();
            MemSelControl control = new MemSelControl();
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            DataTable selectable = MemSelControl.GetEmptySelectionTable();
            // One selectable hierarchy, Geo.H of dimension Geo, with values in the column order of
            // GetEmptySelectionTable.
            selectable.Rows.Add("Geo", "Geography", "Geo.H", "Regions", null, null, -1);
            control.SelectableMembers = selectable;
            control.SelectedMembers = MemSelControl.GetEmptySelectionTable();
            control.Engine = engine;
            control.SearchEngine = engine;
            control.IncrementalLoading = incremental;
            control.SelectionMode = mode;
            control.FillDisplay(false);
            return control;
        }

        private static T Find<T>(Control control, string name) where T : Control
        {
            return (T)control.Controls.Find(name, true)[0];
        }

        [Fact]
        public void ChosenRuleWritesRowAndRemoveDeletesIt()
        {
            using (Form form = new Form())
            {
                MemSelControl control = Show(form, true, MemSelControl.SelectionModes.Extended);
                UltraTree tree = Find<UltraTree>(control, "_tree");
                Assert.Equal(1, tree.Nodes.Count);
                tree.ActiveNode = tree.Nodes[0];
                ComboBox rules = Find<ComboBox>(control, "_ruleCombo");
                // With this rule, levels set to 2 and skip set to 1, the World row is stored with
                // NUM_LEVELS 2, SKIP_LEVELS 1, INCLUDE_BASE true, EXCLUDE_SELECTION false and an
                // empty KEYWORD.
                rules.SelectedIndex = rules.Items.IndexOf("Self and Next, Skipping");
                Find<NumericUpDown>(control, "_levelsUpDown").Value = 2;
                Find<NumericUpDown>(control, "_skipUpDown").Value = 1;
                Find<Button>(control, "_chooseButton").PerformClick();

                DataRow row = control.SelectedMembers.Rows[0];
                Assert.Equal(new object[] { "Geo", "Geo.H", "World", 2, 1, true, false, "" },
                    new[] { row["DIMENSION"], row["HIERARCHY"], row["MEMBER"], row["NUM_LEVELS"], row["SKIP_LEVELS"], row["INCLUDE_BASE"], row["EXCLUDE_SELECTION"], row["KEYWORD"] });

                Find<ListView>(control, "_selectionList").Items[0].Selected = true;
                Find<Button>(control, "_removeButton").PerformClick();
                // Selecting the list entry and pressing Remove deletes the row from
                // SelectedMembers itself.
                Assert.Equal(0, control.SelectedMembers.Rows.Count);
            }
        }

        [Fact]
        public void SingleModeKeepsOneMember()
        {
            using (Form form = new Form())
            {
                MemSelControl control = Show(form, false, MemSelControl.SelectionModes.Single);
                UltraTree tree = Find<UltraTree>(control, "_tree");
                Button choose = Find<Button>(control, "_chooseButton");
                tree.ActiveNode = tree.Nodes[0];
                choose.PerformClick();
                // Nodes[0].Nodes[1] is Asia, the second child of World. In Single mode, choosing
                // it replaces World rather than adding a row, and a plain choice leaves NUM_LEVELS
                // at 0.
                tree.ActiveNode = tree.Nodes[0].Nodes[1];
                choose.PerformClick();
                Assert.Equal(1, control.SelectedMembers.Rows.Count);
                Assert.Equal("Asia", control.SelectedMembers.Rows[0]["MEMBER"]);
                Assert.Equal(0, control.SelectedMembers.Rows[0]["NUM_LEVELS"]);
            }
        }

        [Fact]
        public void FindMovesToUnloadedMatchAndReportsNoMatch()
        {
            using (Form form = new Form())
            {
                MemSelControl control = Show(form, true, MemSelControl.SelectionModes.Extended);
                ToolStrip strip = Find<ToolStrip>(control, "_findToolStrip");
                strip.Items["_findTextBox"].Text = "Jap";
                strip.Items["_findNextButton"].PerformClick();
                // The match comes from the search engine, and the tree opens down to it, so Japan
                // becomes the active node even though incremental loading showed only World.
                Assert.Equal("Japan", Find<UltraTree>(control, "_tree").ActiveNode.Key);

                strip.Items["_findTextBox"].Text = "Mars";
                strip.Items["_findNextButton"].PerformClick();
                // A search with no hits is reported in the status label.
                Assert.Equal("No Match Found", strip.Items["_findStatusLabel"].Text);
            }
        }
    }
}
