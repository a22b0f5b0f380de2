/*
 * Checks the static helpers of ChartProperties and GaugeProperties: which property names and plot
 * types fall into each class, how ad hoc chart codes convert to a plot type and to horizontal and
 * percent-stacked flags, and how gauge positions map to ContentAlignment and back for each
 * annotation type.
 */
using System.Drawing;
using Ixritra.PM.Decision.UIControls.VirtualGridSupport;
using Xunit;

namespace Ixritra.Tests
{
    public class ChartGaugeTests
    {
        [Fact]
        public void PropertyNamesAndPlotTypesAreClassified()
        {
            Assert.True(ChartProperties.IsAxisProp("GridColor"));
            Assert.True(ChartProperties.IsSerProp("SeriesColor"));
            Assert.False(ChartProperties.IsSerProp("SeriesDir"));
            Assert.True(ChartProperties.IsCategoryType(ChartProperties.PlotTypes.Pareto));
            Assert.False(ChartProperties.IsTickOnLabel(ChartProperties.PlotTypes.Gantt));
            Assert.True(ChartProperties.IsComplexType(ChartProperties.PlotTypes.HighLow));
        }

        [Fact]
        public void AdHocChartCodesConvert()
        {
            Assert.Equal(ChartProperties.PlotTypes.Bar, ChartProperties.ConvertPlotType((int)ChartProperties.AdHocTypes.PctHorzBar_3D));
            // Negative codes are converted too; -4 gives Scatter.
            Assert.Equal(ChartProperties.PlotTypes.Scatter, ChartProperties.ConvertPlotType(-4));
            // A code with no known mapping, such as 99, falls back to Default.
            Assert.Equal(ChartProperties.PlotTypes.Default, ChartProperties.ConvertPlotType(99));
            Assert.True(ChartProperties.ConvertHorizontal((int)ChartProperties.AdHocTypes.HorzBar_2D));
            Assert.False(ChartProperties.ConvertHorizontal(-5));
            Assert.True(ChartProperties.ConvertPctStacked((int)ChartProperties.AdHocTypes.PctBar_2D));
        }

        [Fact]
        public void GaugePositionsMapBothWaysWithFallbackByAnnotationType()
        {
            Assert.Equal(ContentAlignment.MiddleLeft, GaugeProperties.MapPosition(GaugeProperties.Positions.LeftCenter, GaugeProperties.AnnotationTypes.Title));
            // Custom has no single alignment, so the result depends on the annotation type; for a
            // footnote it is BottomRight.
            Assert.Equal(ContentAlignment.BottomRight, GaugeProperties.MapPosition(GaugeProperties.Positions.Custom, GaugeProperties.AnnotationTypes.Footnote));
            // ContentAlignment has no member with value 0; mapped back for a Text annotation, it
            // gives TopCenter.
            Assert.Equal(GaugeProperties.Positions.TopCenter, GaugeProperties.MapPosition((ContentAlignment)0, GaugeProperties.AnnotationTypes.Text));
            Assert.True(GaugeProperties.IsNeedle(GaugeProperties.Indicators.Needle20));
            Assert.False(GaugeProperties.IsFiller(GaugeProperties.Indicators.Disabled));
            Assert.True(GaugeProperties.IsFiller(GaugeProperties.Indicators.Filler22));
        }
    }
}
