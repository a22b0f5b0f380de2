/*
 * Tests DataManager, which turns a connected DWServerWrapper's view into VirtualGrid objects for
 * grid, chart, gauge and overview use, and which writes edited cells back. The server process is
 * shared by the class. Each test therefore saves its own copy of the view under a distinct name
 * and works only on that copy, so edits made in one test do not reach the others.
 */
using System.Data;
using System.Net;
using Ixritra.PM.Decision.UIControls;
using Ixritra.PM.Decision.UIControls.VirtualGridSupport;
using Xunit;

namespace Ixritra.Tests
{
    /// <summary>
    /// DataManager against the stand-in server: the view "Sales" has Product down (Fruit, Apple,
    /// Pear), Region and Time across (North/South x Q1/Q2) and Measures off grid.
    /// </summary>
    public class DataManagerTests : IClassFixture<DWServerProcess>
    {
        private readonly DWServerProcess _server;

        public DataManagerTests(DWServerProcess server)
        {
            _server = server;
        }

        /// <summary>Each test works on a view of its own, a private copy of "Sales".</summary>
        private DWServerWrapper Connect(string copy)
        {
            // The copy is taken from "Sales" first. The wrapper then reconnects, so every later
            // call on it goes to the copy.
            DWServerWrapper wrapper = new DWServerWrapper(_server.DWebServiceUrl, new NetworkCredential("alice", "wonderland"));
            wrapper.Connect("Sales", "sales", "q1data");
            wrapper.SaveView(copy);
            wrapper.Connect(copy, "sales", "q1data");
            return wrapper;
        }

        [Fact]
        public void GetVirtualGridBuildsTheGridAndTheChartGaugeAndOverviewProperties()
        {
            DataManager dm = new DataManager(Connect("Read"));

            VirtualGrid grid = dm.GetVirtualGrid(DataManager.VirtualGridType.Grid);
            Assert.Equal(new[] { "Fruit", "Apple", "Pear" }, new[] { grid.Rows[0].Headers[0].Member.UniqueName, grid.Rows[1].Headers[0].Member.UniqueName, grid.Rows[2].Headers[0].Member.UniqueName });
            // The four columns are the crossings of North/South with Q1/Q2. Column 1 is North in
            // its first header and Q2 in its second.
            Assert.Equal(4, grid.Columns.Count);
            Assert.Equal("North", grid.Columns[1].Headers[0].Member.UniqueName);
            Assert.Equal("Q2", grid.Columns[1].Headers[1].Member.UniqueName);
            // Cell 1,1 is Apple under North Q2, and the writeback test below edits this same cell.
            Assert.Equal(135d, grid.Cells[1, 1].Value);
            Assert.Equal(45.5d, grid.Cells[2, 3].Value);
            // An empty cell comes back as null, not as a cell holding zero.
            Assert.Null(grid.Cells[0, 1]);
            Assert.Equal("Sales", grid.OffGridDimensions[0].OffGridMember.UniqueName);
            Assert.Equal("#,##0.00", grid.GridProperties.DataStyle.NumberFormat);

            dm.RefreshProperties = true;
            ChartProperties chart = dm.GetVirtualGrid(DataManager.VirtualGridType.Chart, 1).ChartProperties;
            Assert.Equal("Sales by region", chart.Title);
            Assert.Equal(200d, chart.GetAxisScaleMaximum(ChartProperties.Axis.Y));
            Assert.Equal("Target", chart.GetZoneName(0));

            dm.RefreshProperties = true;
            GaugeProperties gauge = dm.GetVirtualGrid(DataManager.VirtualGridType.Gauge, 1).GaugeProperties;
            Assert.Equal(2, gauge.Scales[0].Indicators.Count);
            Assert.Equal("Sales in thousands", gauge.Annotations[1].Text);

            OverViewProperties overview = dm.GetVirtualGrid(DataManager.VirtualGridType.Overview, 1).OverViewProperties;
            Assert.Equal("Region", overview.ProjectedDimension.UniqueName);
            Assert.Equal("Product", overview.FocusDimension.UniqueName);
            Assert.Equal(1.5d, overview.StretchFactor);
        }

        [Fact]
        public void EachGaugeScaleGetsOnlyItsOwnZones()
        {
            DWServerWrapper wrapper = Connect("Scales");
            // Adds a second gauge scale with Id 2 by copying the first scale row. It then adds a
            // zone copied from the first zone row but pointing at scale 2. Each update sends only
            // the new row through GetChanges.
            DataSet scales = wrapper.GetDataset("SELECT * FROM GaugeScales, gauge=1");
            DataRow scale = scales.Tables[0].NewRow();
            scale.ItemArray = scales.Tables[0].Rows[0].ItemArray;
            scale["Id"] = 2;
            scales.Tables[0].Rows.Add(scale);
            wrapper.UpdateDataset(scales.GetChanges());
            DataSet zones = wrapper.GetDataset("SELECT * FROM GaugeZones, gauge=1");
            DataRow zone = zones.Tables[0].NewRow();
            zone.ItemArray = zones.Tables[0].Rows[0].ItemArray;
            zone["Scale"] = 2;
            zones.Tables[0].Rows.Add(zone);
            wrapper.UpdateDataset(zones.GetChanges());

            GaugeProperties gauge = new DataManager(wrapper).GetVirtualGrid(DataManager.VirtualGridType.Gauge, 1).GaugeProperties;
            // The first scale keeps its two zones and the added scale gets just the copied one,
            // which shows that zones are split by their Scale column and not shared between
            // scales.
            Assert.Equal(2, gauge.Scales[0].Zones.Count);
            Assert.Single(gauge.Scales[1].Zones);
        }

        [Fact]
        public void WritebackCellDataWritesEditedCellsAndReportsTheOutcome()
        {
            DataManager dm = new DataManager(Connect("Writeback"));
            bool cancel = true;
            DataManager.WritebackErrorCodeType finished = DataManager.WritebackErrorCodeType.Success;
            // The handler returns the cancel flag. While it is true, WritebackCellData returns
            // false and WritebackFinished reports Interrupted.
            dm.WritebackStarting += (sender, e) => cancel;
            dm.WritebackFinished += (sender, e) => finished = e.ErrorCode;

            // Queues 140 for Apple under North Q2, which holds 135 before, on the grid's
            // WritebackCells. Nothing is sent until WritebackCellData runs.
            dm.GetVirtualGrid(DataManager.VirtualGridType.Grid).WritebackCells.Add(1, 1, 140d);
            Assert.False(dm.WritebackCellData());
            Assert.Equal(DataManager.WritebackErrorCodeType.Interrupted, finished);

            cancel = false;
            Assert.True(dm.WritebackCellData());
            Assert.Equal(DataManager.WritebackErrorCodeType.Success, finished);
            // Reading the grid again shows that the server now holds the written value.
            Assert.Equal(140d, dm.GetVirtualGrid(DataManager.VirtualGridType.Grid).Cells[1, 1].Value);

            // Fruit is a parent member: the server refuses to write it.
            dm.VirtualGrid.WritebackCells.Add(0, 0, 10d);
            // A refused write does two things: it throws DWServerException, and it raises
            // WritebackFinished with ErrorDuringWriteback, whose numeric value equals the
            // exception's ErrorCode.
            DWServerException refused = Assert.Throws<DWServerException>(() => dm.WritebackCellData());
            Assert.Equal(DataManager.WritebackErrorCodeType.ErrorDuringWriteback, finished);
            Assert.Equal((int)finished, refused.ErrorCode);
        }
    }
}
