/*
 * Drives the dimension controller and member selection dialogs that DimControllerWrapper opens for
 * a DWView. Each test works on a private saved copy of "Sales", so the tests sharing the server
 * process do not see its changes. The dimension dialog call returns with its form left open, and
 * the test finds that form in Application.OpenForms and drags inside it with real mouse input. The
 * member dialog call blocks until the dialog closes, so that test acts from a timer that ticks
 * inside the dialog's message loop.
 */
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Ixritra.PM.Decision.DWObjects;
using Ixritra.PM.Decision.UIControls;
using Xunit;

namespace Ixritra.Tests
{
    /// <summary>
    /// The two dialogs the add-in opens through DimControllerWrapper, driven as a user would, on a
    /// private copy of the stand-in server's view "Sales" (Product down, Region and Quarter across).
    /// </summary>
    public class DimControllerWrapperTests : IClassFixture<DWServerProcess>
    {
        private readonly DWServerProcess _server;

        public DimControllerWrapperTests(DWServerProcess server)
        {
            _server = server;
        }

        private DWView Open(string copy)
        {
            // The connection string names the view and the DW login in bracketed fields. The view
            // is saved under the copy's name and then reopened by that name.
            DWView view = new DWView(_server.DWebServiceUrl, "alice", "wonderland", null);
            view.Connect("Provider=ESTB; Data Source=[View=[Sales]]; UName=[sales]; PW=[q1data];");
            view.SaveView(copy);
            view.Connect("Provider=ESTB; Data Source=[View=[" + copy + "]]; UName=[sales]; PW=[q1data];");
            return view;
        }

        /// <summary>
        /// Returns the first visible open form of type T, or null while none is shown; the timer
        /// below waits on that null.
        /// </summary>
        private static T OpenForm<T>() where T : Form
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form is T && form.Visible)
                {
                    return (T)form;
                }
            }
            return null;
        }

        private static T Find<T>(Control control, string name) where T : Control
        {
            // Searches all nested controls by name and takes the first hit, so a name that is
            // absent throws.
            return (T)control.Controls.Find(name, true)[0];
        }

        [Fact]
        public void DraggedOntoAnotherDimensionSwapsThemAndTheClosedFormReopensWhereItWas()
        {
            DWView view = Open("Drag");
            DimControllerWrapper dims = view.GetDimControllerWrapper();
            string events = "";
            dims.OnDimensionsSwapped += (viewName, dimension1, dimension2) => events += "swapped " + viewName + " " + dimension1 + " " + dimension2 + ";";
            dims.OnDimControllerDialogClosed += () => events += "closed;";
            dims.DoDisplayDimensionController("Unrestricted", 1033);
            DisplayDimensionControllerForm form = OpenForm<DisplayDimensionControllerForm>();
            // Moves the form to a spot other than where it opened, either 60 or 70 across. The
            // check after reopening can then prove the position was remembered.
            Point moved = new Point(form.Left == 60 ? 70 : 60, 80);
            form.Location = moved;
            Pump(10);

            // Product (row 2, column 0) onto the middle of Region (row 0, column 1)
            OrientationGrid grid = Find<OrientationGrid>(form, "_orientationGrid");
            Drag(grid, grid.GetCellBounds(2, 0), grid.GetCellBounds(0, 1));
            // The swap event names the view copy, the dragged dimension and the target, in that
            // order. Product and Region then trade Positions 1 and 2 in Dimensions.
            Assert.Equal("swapped Drag Product Region;", events);
            DataTable dimensions = view.GetDataset("SELECT * FROM Dimensions").Tables[0];
            Assert.Equal(2, dimensions.Select("UniqueName = 'Product'")[0]["Position"]);
            Assert.Equal(1, dimensions.Select("UniqueName = 'Region'")[0]["Position"]);

            form.Close();
            Assert.EndsWith("closed;", events);
            // Reopening after Close must restore the moved location, and
            // OnDimControllerDialogClosed must already have fired for the first form.
            dims.DoDisplayDimensionController("Unrestricted", 1033);
            form = OpenForm<DisplayDimensionControllerForm>();
            Assert.Equal(moved, form.Location);
            form.Close();
        }

        [Fact]
        public void MemberFoundAndChosenIsAppliedOnOK()
        {
            DWView view = Open("Pick");
            DimControllerWrapper dims = view.GetDimControllerWrapper();
            string events = "";
            dims.OnOnGridMemberChanged += viewName => events += "changed " + viewName;
            bool grayed = false;
            // A WinForms timer runs on this thread, so its ticks happen inside the dialog's own
            // loop. It does nothing until the form is visible, then stops itself and plays the
            // user's part once.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                DisplayMemberSelectForm form = OpenForm<DisplayMemberSelectForm>();
                if (form == null)
                {
                    return;
                }
                timer.Stop();
                // All Products is not writable in the data source
                grayed = Find<UltraTree>(form, "_tree").Nodes[0].Override.NodeAppearance.ForeColor == SystemColors.GrayText;
                ToolStrip find = Find<ToolStrip>(form, "_findToolStrip");
                // Finding "pea" moves to Pear, Choose adds it after Fruit, and OK closes the
                // dialog and applies the selection, which raises OnOnGridMemberChanged.
                find.Items["_findTextBox"].Text = "pea";
                find.Items["_findNextButton"].PerformClick();
                Find<Button>(form, "_chooseButton").PerformClick();
                Find<Button>(form, "_okButton").PerformClick();
            };
            timer.Start();
            dims.DoDisplayMemberSelectDialog(1, "Product", "UnrestrictedWithIndicator", 1033);
            timer.Dispose();

            Assert.True(grayed);
            Assert.Equal("changed Pick", events);
            DataTable selections = view.GetDataset("SELECT * FROM OnGridSelections WHERE Dimension = [[ Product ]]").Tables[0];
            Assert.Equal(new object[] { "Fruit", "Pear" }, new[] { selections.Rows[0]["Name"], selections.Rows[1]["Name"] });
        }

        /// <summary>
        /// Presses the mouse in the middle of one cell and lets it go in the middle of another, as
        /// a user would (xdotool), while the test pumps the form's messages.
        /// </summary>
        private static void Drag(Control grid, Rectangle from, Rectangle to)
        {
            // The cell centres are turned into screen coordinates because the input tool moves the
            // real pointer across the whole screen.
            Point start = grid.PointToScreen(new Point(from.X + from.Width / 2, from.Y + from.Height / 2));
            Point end = grid.PointToScreen(new Point(to.X + to.Width / 2, to.Y + to.Height / 2));
            // The mouse steps run on a separate thread because this thread must keep pumping
            // messages. Otherwise the form would never process the press, the moves and the
            // release.
            Thread user = new Thread(() =>
            {
                // The pointer stops halfway, then 2 pixels below the target, then on its centre,
                // so the drag produces several move events; each step waits 300 ms.
                foreach (string step in new[] { "mousemove " + start.X + " " + start.Y, "mousedown 1", "mousemove " + (start.X + end.X) / 2 + " " + (start.Y + end.Y) / 2,
                    "mousemove " + end.X + " " + (end.Y + 2), "mousemove " + end.X + " " + end.Y, "mouseup 1" })
                {
                    using (Process process = Process.Start(new ProcessStartInfo("xdotool", step) { UseShellExecute = false }))
                    {
                        process.WaitForExit();
                    }
                    Thread.Sleep(300);
                }
            });
            user.Start();
            while (user.IsAlive)
            {
                Pump(1);
            }
            Pump(10);
        }

        private static void Pump(int times)
        {
            for (int i = 0; i < times; i++)
            {
                // Each round handles pending messages and then sleeps 20 ms, so Pump(10) gives the
                // form about 200 ms.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
