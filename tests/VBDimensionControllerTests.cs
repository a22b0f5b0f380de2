/*
 * Drives the dimension controller through its hosting form against one server process shared by
 * the class, and checks both the grids and what the server holds afterwards. Each test works on
 * its own saved copy of the Sales view. Swaps and moves are method calls. Use and Don't Use go
 * through the list grid's context menu, which a helper thread clicks on the real display with
 * xdotool while the test thread pumps messages.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Ixritra.PM.Decision.UIControls;
using Xunit;

namespace Ixritra.Tests
{
    /// <summary>
    /// The dimension controller as DimControllerWrapper shows it (DisplayDimensionControllerForm),
    /// on a private copy of the stand-in server's view "Sales": Product down, Region and Time
    /// ("Quarter") across, Measures off grid, Scenario unused.
    /// </summary>
    public class VBDimensionControllerTests : IClassFixture<DWServerProcess>
    {
        /// <summary>
        /// xUnit supplies this through IClassFixture, so every test in the class talks to the same
        /// server process.
        /// </summary>
        private readonly DWServerProcess _server;

        public VBDimensionControllerTests(DWServerProcess server)
        {
            _server = server;
        }

        /// <summary>
        /// Saves the shared view under the given name and reconnects to that copy. Each test's
        /// changes therefore land in its own view, and Sales keeps its layout for the next test.
        /// </summary>
        private DWServerWrapper Connect(string copy)
        {
            DWServerWrapper wrapper = new DWServerWrapper(_server.DWebServiceUrl, new NetworkCredential("alice", "wonderland"));
            wrapper.Connect("Sales", "sales", "q1data");
            wrapper.SaveView(copy);
            wrapper.Connect(copy, "sales", "q1data");
            return wrapper;
        }

        /// <summary>
        /// Returns the first direct child control that is a T, or null if there is none. Nested
        /// controls are not searched.
        /// </summary>
        private static T Grid<T>(VBDimensionController controller) where T : DataGrid
        {
            foreach (Control control in controller.Controls)
            {
                if (control is T)
                {
                    return (T)control;
                }
            }
            return null;
        }

        /// <summary>
        /// Reads one column of the named table in the grid's bound DataSet, as strings in row
        /// order.
        /// </summary>
        private static string[] Column(DataGrid grid, string table, int column)
        {
            DataTable t = ((DataSet)grid.DataSource).Tables[table];
            string[] values = new string[t.Rows.Count];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = t.Rows[i][column].ToString();
            }
            return values;
        }

        [Fact]
        public void LoadsTheDimensionsAndMovesAndSwapsThemOnTheServer()
        {
            DWServerWrapper wrapper = Connect("Rotate");
            using (DisplayDimensionControllerForm form = new DisplayDimensionControllerForm(VBDimensionController.AlignStyle.Vertical, wrapper, "Rotate", ""))
            {
                VBDimensionController controller = form.DimensionController;
                form.Show();
                Application.DoEvents();

                OrientationGrid orientation = Grid<OrientationGrid>(controller);
                // Orientation column 0 holds the down dimension in its last row, and column 1
                // holds the across dimensions in its first two rows.
                Assert.Equal(new[] { "", "", "Product" }, Column(orientation, "Orientation", 0));
                Assert.Equal(new[] { "Region", "Quarter", "" }, Column(orientation, "Orientation", 1));
                ListGrid list = Grid<ListGrid>(controller);
                // List column 0 names every dimension and column 1 shows its current member.
                // Scenario is unused, so its member is empty.
                Assert.Equal(new[] { "Quarter", "Measures", "Product", "Region", "Scenario" }, Column(list, "List", 0));
                Assert.Equal(new[] { "Year", "Sales", "All Products", "Total Region", "" }, Column(list, "List", 1));

                string events = "";
                // Both handlers append to one string, so the expected text also checks that each
                // event fires during its own call and in call order.
                controller.ControlEvents.DimensionSwapped += (sender, e) => events += "swapped " + e.Dimension1UniqueName + " " + e.Dimension2UniqueName + ";";
                controller.ControlEvents.DimensionMoved += (sender, e) => events += "moved " + e.Dimension1UniqueName + " " + e.TargetPosition + ";";
                controller.SwapDimensions("Product", "Region");
                controller.MoveDimension("Measures", VBDimensionController.DimensionPosition.Down, 1, 0, false);
                Assert.Equal("swapped Product Region;moved Measures 1;", events);

                // Reload reads the layout back from the server. Product and Region have traded
                // places, and Measures now stands down, which makes the orientation grid three
                // columns wide.
                controller.Reload();
                Assert.Equal(new[] { "", "", "Measures" }, Column(orientation, "Orientation", 0));
                Assert.Equal(new[] { "", "", "Region" }, Column(orientation, "Orientation", 1));
                Assert.Equal(new[] { "Product", "Quarter", "" }, Column(orientation, "Orientation", 2));
            }
        }

        [Fact]
        public void UseAndDontUseMoveADimensionToAndFromTheUnusedList()
        {
            DWServerWrapper wrapper = Connect("Use");
            using (DisplayDimensionControllerForm form = new DisplayDimensionControllerForm(VBDimensionController.AlignStyle.Vertical, wrapper, "Use", ""))
            {
                VBDimensionController controller = form.DimensionController;
                string events = "";
                controller.ControlEvents.DimensionInUseChanged += (sender, e) => events += e.DimensionName + " " + e.InUse + ";";
                form.Show();
                Application.DoEvents();
                ListGrid list = Grid<ListGrid>(controller);

                // Scenario is the last row; item 0 of its menu is "Use", item 1 "Don't Use".
                ChooseFromMenu(list, 4, 0);
                // Use gives Scenario the member Actual and empties the server's UnusedDimensions
                // table.
                Assert.Equal("Actual", Column(list, "List", 1)[4]);
                Assert.Equal(0, wrapper.GetDataset("SELECT * FROM UnusedDimensions").Tables[0].Rows.Count);

                // Don't Use blanks the member again and puts Scenario back into UnusedDimensions.
                // The events record both changes in order.
                ChooseFromMenu(list, 4, 1);
                Assert.Equal("", Column(list, "List", 1)[4]);
                Assert.Equal("Scenario", wrapper.GetDataset("SELECT * FROM UnusedDimensions").Tables[0].Rows[0]["UniqueName"]);
                Assert.Equal("Scenario True;Scenario False;", events);
            }
        }

        /// <summary>
        /// Right-clicks the row of the list grid on the display and clicks an item of the menu
        /// that opens, as a user would (xdotool), while the test pumps the form's messages.
        /// </summary>
        private static void ChooseFromMenu(ListGrid list, int row, int item)
        {
            Rectangle cell = list.GetCellBounds(row, 0);
            // The point is turned into screen coordinates because xdotool moves the real pointer.
            Point at = list.PointToScreen(new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
            // Set from the menu's Popup event, so the helper thread clicks an item only once the
            // menu is open.
            ManualResetEvent shown = new ManualResetEvent(false);
            EventHandler popup = (sender, e) => shown.Set();
            list.ContextMenu.Popup += popup;
            Thread user = new Thread(() =>
            {
                Xdotool("mousemove " + at.X + " " + at.Y + " click 3");
                // If the menu does not open within ten seconds, no item is clicked.
                if (shown.WaitOne(10000))
                {
                    Thread.Sleep(300);
                    // The click lands 30 pixels right of the right-click point and 13 + 18 × item
                    // pixels below it: 13 pixels down for item 0 and 31 for item 1.
                    Xdotool("mousemove " + (at.X + 30) + " " + (at.Y + 13 + 18 * item) + " click 1");
                }
            });
            user.Start();
            // The test thread pumps messages instead of joining the helper. The right click and
            // the menu are handled on this thread, so blocking here would keep the menu from
            // opening.
            while (user.IsAlive)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // About ten more 20 ms rounds of pumping after the helper ends let the clicked item's
            // handler run before the caller asserts.
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // Removing the handler stops a later call's popup from setting this call's event.
            list.ContextMenu.Popup -= popup;
        }

        private static void Xdotool(string arguments)
        {
            // Runs xdotool without a shell and waits for it to exit, so each pointer action
            // finishes before the next one starts.
            using (Process process = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false }))
            {
                process.WaitForExit();
            }
        }
    }
}
