/*
 * Runs DWView against the server process that the DWServerProcess fixture starts, with one
 * instance shared by every test in the class. Open logs in and connects to "Sales". A test that
 * changes the view first saves a private copy and reconnects to it, so the shared "Sales" stays as
 * the other tests expect it. Grid asks for a fresh virtual grid, and tests call it again after
 * each change to see that change. The collection runs these tests one at a time because the login
 * test shows a modal dialog and writes a registry key.
 */
using System;
using System.Collections;
using System.Data;
using System.Net;
using System.Windows.Forms;
using ADODB;
using Ixritra.PM.Decision.DWObjects;
using Ixritra.PM.Decision.UIControls;
using Ixritra.PM.Security;
using Ixritra.PM.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Ixritra.Tests
{
	/// <summary>The login dialog test shows a form: it runs alone, not beside other tests' forms.</summary>
	[CollectionDefinition("DWView", DisableParallelization = true)]
	public class DWViewCollection
	{
	}

	/// <summary>
	/// DWView as the add-in calls it, against the stand-in server: view "Sales" (Product down:
	/// Fruit, Apple, Pear; Region and Time across), web user alice, DW user sales.
	/// </summary>
	[Collection("DWView")]
	public class DWViewTests : IClassFixture<DWServerProcess>
	{
		/// <summary>
		/// One server for the whole class, so its views and locks persist from one test to the
		/// next.
		/// </summary>
		private readonly DWServerProcess _server;

		public DWViewTests(DWServerProcess server)
		{
			_server = server;
		}

		private static string ConnectString(string view)
		{
			// The names after UName and PW are the DW credentials that the fixture's web login
			// maps to.
			return "Provider=ESTB; Data Source=[View=[" + view + "]]; UName=[sales]; PW=[q1data];";
		}

		/// <summary>A view of its own for a test that changes it: a private copy of "Sales".</summary>
		private DWView Open(string copy)
		{
			// The constructor logs in and throws InvalidOperationException on a bad password.
			// Connect returns 0 on success and -1 on failure.
			DWView view = new DWView(_server.DWebServiceUrl, "alice", "wonderland", null);
			Assert.Equal(0, view.Connect(ConnectString("Sales")));
			if (copy != null)
			{
				// SaveView stores the current view under the new name. Reconnecting makes every
				// later change land on that copy.
				view.SaveView(copy);
				Assert.Equal(0, view.Connect(ConnectString(copy)));
			}
			return view;
		}

		private static DWVirtualGrid Grid(DWView view)
		{
			// Each call requests a new grid from the view's current state; an earlier grid does
			// not follow later drills, moves or writebacks.
			return view.GetVirtualGrid(DWVirtualGrid.DW_GRID_REQUEST, 0, DWVirtualGrid.DW_ATTRMODE_DATA, DWVirtualGrid.DW_NAME_AUTO, 0, 0, -2, -2, true);
		}

		[Fact]
		public void OpensWithGoodCredentialsAndIsRefusedABadPassword()
		{
			Assert.Throws<InvalidOperationException>(() => new DWView(_server.DWebServiceUrl, "alice", "wrong", null));
			DWView view = Open(null);
			Assert.Equal("Sales", view.Name);
			// A failed Connect returns -1 and leaves a message naming the view in LastErrorString.
			Assert.Equal(-1, view.Connect(ConnectString("NoSuchView")));
			Assert.Contains("NoSuchView", view.LastErrorString);
		}

		[Fact]
		public void PropertiesAreReadAndSet()
		{
			DWView view = Open("Props");
			Assert.Equal("Sales by product, region and quarter", view.Description);
			Assert.Equal("DECISIONVIEW", view.DatasourceType);
			// Setting a Datasource turns the DatasourceType from DECISIONVIEW into GENERICVIEW.
			view.Datasource = "BudgetDB";
			view.OmitMissing = 1;
			Assert.Equal("GENERICVIEW", view.DatasourceType);
			Assert.Equal(1, view.OmitMissing);
		}

		[Fact]
		public void VirtualGridIsReadThroughDWVirtualGrid()
		{
			DWView view = Open(null);
			DWVirtualGrid grid = Grid(view);
			// Row 0 is the parent Fruit and row 1 is Apple, whose Q1 North value is 120.
			grid.SetActiveCellRowCol(1, 0);
			Assert.Equal(120, grid.CellValue);
			Assert.Equal("#,##0.0", grid.CellNumberFormat);
			Assert.Equal(2, grid.CellBottomBorderStyle);
			// SetActiveCellByHeader returns 0 on success. Index 2 down is the third product, Pear.
			Assert.Equal(0, grid.SetActiveCellByHeader(DWVirtualGrid.DW_DOWN, 0, 2));
			Assert.Equal("Pear", grid.HeaderText);
			Assert.Equal(0, grid.SetActiveDimension(DWVirtualGrid.DW_ACROSS, -1, 1)); // -1: the group with the most dimensions
			Assert.Equal("Time", grid.Dimension);
			// Ranges with the same format prefix are joined at most two to an entry: A1 and B2
			// form "Bold;A1,B2", and C3 starts a new entry.
			string[] ranges = grid.GetConcatenatedFormatRange(new ArrayList { "Bold;A1", "Bold;B2", "Bold;C3" }, 2, "Fill");
			Assert.Equal(new[] { "Bold;A1,B2", "Bold;C3" }, ranges);

			// a gauge is one cell
			DWVirtualGrid gauge = view.GetVirtualGrid((int)DataManager.VirtualGridType.Gauge, 1, DWVirtualGrid.DW_ATTRMODE_DATA, DWVirtualGrid.DW_NAME_AUTO, 0, 0, -2, -2, true);
			gauge.SetActiveCellRowCol(0, 0);
			Assert.Equal(470.5, gauge.CellValue);
		}

		[Fact]
		public void DrillToggleFollowsTheDimensionsDrillMode()
		{
			DWView view = Open("Drill");
			// Product expands: Fruit's children under it fold away
			view.Drill("Fruit", DWVirtualGrid.DW_DRILLACTION_TOGGLE);
			Assert.Equal(1, Grid(view).GridDataRowCount);
			// Region replaces: the leaf North gives way to its parent's level
			view.Drill("North", DWVirtualGrid.DW_DRILLACTION_TOGGLE);
			Assert.Equal(2, Grid(view).GridDataColCount);
		}

		[Fact]
		public void MoveAndSwapShowInTheNextGrid()
		{
			DWView view = Open("Layout");
			view.SwapDimensions("Product", "Region");
			DWVirtualGrid grid = Grid(view);
			grid.SetActiveCellByHeader(DWVirtualGrid.DW_DOWN, 0, 1);
			// After the swap Region runs down, and its second member, South, is at index 1.
			Assert.Equal("South", grid.HeaderText);

			view.MoveDimension("Time", DWVirtualGrid.DW_DOWN, 1, 0, false);
			grid = Grid(view);
			// With Time moved down beside Product, the grid has four data rows and Q2 is at header
			// index 2.
			Assert.Equal(4, grid.GridDataRowCount);
			grid.SetActiveCellByHeader(DWVirtualGrid.DW_DOWN, 0, 2);
			Assert.Equal("Q2", grid.HeaderText);
		}

		[Fact]
		public void WrittenBackValueIsReadBackAndARefusedOneReportsItsError()
		{
			DWView view = Open("Writeback");
			string[] members = { "Sales", "Apple", "North", "Q1", "Actual" };
			double[] data = { 150 };
			// The members name one cell, one per dimension. Return 0 means the value was written,
			// and the next grid reads it back.
			Assert.Equal(0, view.WritebackData(ref members, ref data, 1, true, false, 0));
			DWVirtualGrid grid = Grid(view);
			grid.SetActiveCellRowCol(1, 0);
			Assert.Equal(150, grid.CellValue);
			Assert.True(grid.CellWritebackEnabled);
			grid.SetActiveCellRowCol(0, 0);
			Assert.False(grid.CellWritebackEnabled);
			// Clearing WritebackEnabled makes even Apple's cell non-writable in the next grid. The
			// flag is set back afterwards.
			view.WritebackEnabled = false;
			grid = Grid(view);
			grid.SetActiveCellRowCol(1, 0);
			Assert.False(grid.CellWritebackEnabled);
			view.WritebackEnabled = true;

			members[1] = "Fruit";
			// Fruit is a parent member, so the write is refused with -1 and a "not writable"
			// message.
			Assert.Equal(-1, view.WritebackData(ref members, ref data, 1, true, false, 0));
			Assert.Contains("not writable", view.LastErrorString);
		}

		[Fact]
		public void EditedRecordsetGoesBackWithUpdateRecordset()
		{
			DWView view = Open("Recordset");
			string query = "SELECT * FROM Attributes";
			Recordset recordset = view.GetUpdatableRecordset(query);
			recordset.Fields["AttributeValue"].Value = "Yellow";
			// RowState marks the row as modified for UpdateRecordset.
			recordset.Fields["RowState"].Value = (int)DataRowState.Modified;
			Assert.True(view.UpdateRecordset(query, recordset));
			Assert.Equal("Yellow", view.GetDataset(query).Tables[0].Rows[0]["AttributeValue"]);
		}

		[Fact]
		public void UpdateRecordsetRefusesAQueryItHoldsNoDatasetFor()
		{
			DWView view = Open(null);
			Recordset recordset = view.GetRecordset("SELECT * FROM Attributes");
			// GetRecordset gives a read-only copy, and the view holds no updatable dataset for the
			// query, so UpdateRecordset returns false.
			Assert.False(view.UpdateRecordset("SELECT * FROM Attributes", recordset));
		}

		[Fact]
		public void ViewsAreSavedLockedSelectedFilteredSortedChartedAndReleased()
		{
			DWView view = Open("Manage");
			Assert.Equal(0, view.LockForEditing("pc1"));
			// While pc1 holds the lock, a second machine is refused with -1.
			Assert.Equal(-1, view.LockForEditing("pc2"));
			Assert.Equal(0, view.UnlockForEditing("pc1"));
			Assert.Equal(0, view.AddLinkFilter(0, 1, 2, "North"));
			Assert.Contains("North", view.GetLinkFilter());
			view.SetSortMember("Apple");
			Assert.Equal("Apple", view.GetSortMember("Product"));
			view.EnableSpecificList(1);
			Assert.True(view.IsSpecificListEnabled(1));
			Assert.Equal(0, view.UpdateExceptions(0));
			int chart = view.AddChart();
			Assert.True(view.DeleteChart(chart));
			// A chart can be deleted only once; a second delete throws.
			Assert.ThrowsAny<Exception>(() => view.DeleteChart(chart));
			view.Name = "ManageRenamed";
			Assert.Equal("ManageRenamed", view.GetDataset("SELECT Name FROM View").Tables[0].Rows[0]["Name"]);
			view.SaveView("ManagePrivate");
			Assert.True(view.SetCurrentPrivateView("ManagePrivate"));
			Assert.Equal("ManagePrivate", view.GetDataset("SELECT Name FROM View").Tables[0].Rows[0]["Name"]);
			Assert.ThrowsAny<Exception>(() => view.SetCurrentTRView("NoSuchView"));
			// A separate DWView finds the renamed view, which shows that the rename reached the
			// server.
			DWView again = new DWView(_server.DWebServiceUrl, "alice", "wonderland", null);
			Assert.Equal(0, again.Connect(ConnectString("ManageRenamed")));
			Assert.Equal("ManageRenamed", again.Name);
			view.DoneWithEQLView();
			// After DoneWithEQLView the view answers nothing, so the next call throws.
			Assert.ThrowsAny<Exception>(() => view.GetLinkFilter());
		}

		[Fact]
		public void EngineRequestIsBuiltThenExecuted()
		{
			DWView view = Open(null);
			string request = view.GetEngineRequest("Consolidation", "1033", new[] { "Period" }, new[] { "2024" });
			// The locale id 1033 appears in the built request as en-US.
			Assert.Contains("en-US", request);
			Assert.StartsWith("0: Consolidation done on SalesCube", view.ExecuteEngineRequest(request, "Consolidation", "SalesCube", "sales", "q1data"));
			// Each result starts with a status code: 0 on success, 4 for bad DW credentials.
			Assert.StartsWith("4: Invalid user name or password", view.ExecuteEngineRequest(request, "Consolidation", "SalesCube", "sales", "WRONG"));
			// Behind a proxy the engine service goes through the same proxy.
			view.DWServerWrapper.DWebService.Proxy = new WebProxy();
			Assert.StartsWith("0: Consolidation done on SalesCube", view.ExecuteEngineRequest(request, "Consolidation", "SalesCube", "sales", "q1data"));
		}

		[Fact]
		public void GetAuthenticationInfoLogsInThroughTheDialogAndCachesTheUser()
		{
			const string key = @"Software\VB and VBA Program Settings\FenrirenXL\Connection";
			// The key is created so the login cache has somewhere to write, and it is deleted in
			// the finally block so the test leaves nothing behind.
			Registry.CurrentUser.CreateSubKey(key).Close();
			// GetAuthenticationInfo blocks while its login dialog is modal. This timer ticks on
			// the dialog's message loop every 100 ms until it finds the visible dialog, then fills
			// it in and presses its accept button.
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				ConnectingLoginDialog dialog = Application.OpenForms.Count > 0 ? Application.OpenForms[0] as ConnectingLoginDialog : null;
				if (dialog != null && dialog.Visible)
				{
					timer.Stop();
					dialog.Username = "alice";
					dialog.Password = "wonderland";
					((IButtonControl)dialog.AcceptButton).PerformClick();
				}
			};
			timer.Start();
			try
			{
				string authUser, authPassword, dwUser, dwPassword;
				int authMode;
				Assert.True(new DWView().GetAuthenticationInfo(_server.DWebServiceUrl, out authUser, out authPassword, out dwUser, out dwPassword, out authMode));
				Assert.Equal("alice", authUser);
				Assert.Equal("sales", dwUser);
				Assert.Equal("q1data", dwPassword);
				using (RegistryKey cache = Registry.CurrentUser.OpenSubKey(key))
				{
					// The cached login name is stored encrypted and is read back through
					// VersionedDecrypt.
					Assert.Equal("alice", Encrypt.VersionedDecrypt((string)cache.GetValue("LoginName")));
				}
			}
			finally
			{
				timer.Dispose();
				Registry.CurrentUser.DeleteSubKeyTree(key);
			}
		}
	}
}
