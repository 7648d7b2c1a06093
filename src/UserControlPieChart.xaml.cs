/*
 * Wraps a Telerik RadChart that shows two data series sharing one chart type, filled in one of two
 * ways. FillChartData takes whole arrays: its first call (or first after Reset) builds the points
 * and the axis, and later calls only overwrite Y values. InitializeChartData instead lays out maxX
 * empty points per series, and AddNewPoint then fills them one X at a time, growing the Y axis
 * through the shared maxY field. Both paths reuse the same two DataSeries objects and the
 * isFirstTime flag. A Scatter type is handled only by InitializeChartData; FillChartData falls
 * back to pie for it.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

using Telerik.Windows;
using Telerik.Windows.Charting;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Charting;

namespace VIS_GUI
{
    /// <summary>
    /// Interaction logic for UserControlPieChart.xaml
    /// </summary>
    public partial class UserControlPieChart : UserControl
    {
        ///fields
        DataSeries dataSeries1 = new DataSeries();
        /// <summary>
        /// Both series are created once and reused by every call, which changes their Definition
        /// and points rather than replacing them, so the chart keeps holding these same objects.
        /// </summary>
        DataSeries dataSeries2 = new DataSeries();
        /// <summary>
        /// Current top of the Y axis on the InitializeChartData/AddNewPoint path; AddNewPoint only
        /// ever raises it.
        /// </summary>
        double maxY;
        /// <summary>
        /// True until FillChartData has built the points; Reset sets it back so the next
        /// FillChartData rebuilds instead of updating.
        /// </summary>
        bool isFirstTime = true;


        public UserControlPieChart()
        {
            InitializeComponent();
        }

        private void ConfigSeries(int numberOfDataSeries)
        {
        }

        /// <summary>
        /// The first call picks definitions, appends one point per label and fixes the axis top at
        /// maxVal + 10 in steps of 10. Later calls overwrite Y values in place and set the axis to
        /// 5000 in steps of 500. Their label arrays must not be longer than the first call's, or
        /// indexing the series throws.
        /// </summary>
        public void FillChartData(double[] data1, double[] dateLabels1, double[] data2, double[] dateLabels2, ChartType chartType, bool showLabels, bool showLegend, double maxVal)
        {

            if (isFirstTime == true)
            {
                switch (chartType)
                {
                    case ChartType.Line:

                        dataSeries1.Definition = new LineSeriesDefinition() { ShowItemLabels = false, ShowPointMarks = false };
                        dataSeries2.Definition = new LineSeriesDefinition() { ShowItemLabels = false, ShowPointMarks = false };


                        break;
                    case ChartType.Bar:
                        dataSeries1.Definition = new BarSeriesDefinition() { ShowItemLabels = false };
                        dataSeries2.Definition = new BarSeriesDefinition() { ShowItemLabels = false };

                        break;

                    case ChartType.Pie:
                        dataSeries1.Definition = new PieSeriesDefinition();
                        dataSeries2.Definition = new PieSeriesDefinition();

                        break;

                    case ChartType.Doughnut:
                        dataSeries1.Definition = new DoughnutSeriesDefinition();
                        dataSeries2.Definition = new DoughnutSeriesDefinition();
                        break;

                    default:
                        dataSeries1.Definition = new PieSeriesDefinition();
                        dataSeries2.Definition = new PieSeriesDefinition();

                        break;
                }

                // Removes any series attached by an earlier call before these two are added again,
                // so they are not shown twice.
                radChart1.DefaultView.ChartArea.DataSeries.Clear();



                // Each data array needs at least as many entries as its label array, or this loop
                // throws.
                for (int i = 0; i < dateLabels1.Length; i++)
                    dataSeries1.Add(new DataPoint() { YValue = data1[i], XValue = dateLabels1[i] });

                for (int i = 0; i < dateLabels2.Length; i++)
                    dataSeries2.Add(new DataPoint() { YValue = data2[i], XValue = dateLabels2[i] });



                // With maxVal 120 the axis tops out at 130, with a mark every 10.
                radChart1.DefaultView.ChartArea.AxisY.MaxValue = maxVal + 10;
                radChart1.DefaultView.ChartArea.AxisY.Step = 10;
                radChart1.DefaultView.ChartArea.AxisY.AutoRange = false;

                radChart1.DefaultView.ChartArea.DataSeries.Add(dataSeries1);
                radChart1.DefaultView.ChartArea.DataSeries.Add(dataSeries2);

                if (showLegend == false)
                    radChart1.DefaultView.ChartLegend.Visibility = System.Windows.Visibility.Collapsed;

                radChart1.DefaultView.ChartArea.LabelFormatBehavior = LabelFormatBehavior.HumanReadable;
                radChart1.AnimationSettings.ItemAnimationDuration = TimeSpan.Zero;
                isFirstTime = false;
            }
            else
            {



                // Only Y changes, so the point count and X values stay as the first call built
                // them.
                for (int i = 0; i < dateLabels1.Length; i++)
                    dataSeries1[i].YValue = data1[i];

                for (int i = 0; i < dateLabels2.Length; i++)
                    dataSeries2[i].YValue = data2[i];

                radChart1.DefaultView.ChartArea.AxisY.MaxValue = 5000;
                radChart1.DefaultView.ChartArea.AxisY.Step = 500;
            }
        }

        /// <summary>
        /// Prepares point-by-point filling: each series gets maxX empty points, and the axis tops
        /// at maxVal in steps of 1000 until AddNewPoint grows it.
        /// </summary>
        public void InitializeChartData(ChartType chartType, bool showLabels, bool showLegend, double maxVal, int maxX)
        {
            switch (chartType)
            {
                case ChartType.Line:

                    dataSeries1.Definition = new LineSeriesDefinition() { ShowItemLabels = false, ShowPointMarks = false };
                    dataSeries2.Definition = new LineSeriesDefinition() { ShowItemLabels = false, ShowPointMarks = false };


                    break;
                case ChartType.Bar:
                    dataSeries1.Definition = new BarSeriesDefinition() { ShowItemLabels = false };
                    dataSeries2.Definition = new BarSeriesDefinition() { ShowItemLabels = false };

                    break;

                case ChartType.Pie:
                    dataSeries1.Definition = new PieSeriesDefinition();
                    dataSeries2.Definition = new PieSeriesDefinition();

                    break;

                case ChartType.Doughnut:
                    dataSeries1.Definition = new DoughnutSeriesDefinition();
                    dataSeries2.Definition = new DoughnutSeriesDefinition();
                    break;
                case ChartType.Scatter:
                    dataSeries1.Definition = new ScatterSeriesDefinition();
                    dataSeries2.Definition = new ScatterSeriesDefinition();
                    break;

                default:
                    dataSeries1.Definition = new PieSeriesDefinition();
                    dataSeries2.Definition = new PieSeriesDefinition();

                    break;
            }

            // Clearing first stops a repeated call from attaching the same series to the chart
            // twice, or from adding maxX more points to them.
            radChart1.DefaultView.ChartArea.DataSeries.Clear();
            dataSeries1.Clear();
            dataSeries2.Clear();

            // Auto range is turned off so the MaxValue set below, and later by AddNewPoint, is
            // what the axis shows.
            radChart1.DefaultView.ChartArea.AxisY.AutoRange = false;

            radChart1.DefaultView.ChartArea.DataSeries.Add(dataSeries1);
            radChart1.DefaultView.ChartArea.DataSeries.Add(dataSeries2);

            if (showLegend == false)
                radChart1.DefaultView.ChartLegend.Visibility = System.Windows.Visibility.Collapsed;

            radChart1.DefaultView.ChartArea.LabelFormatBehavior = LabelFormatBehavior.HumanReadable;
            radChart1.AnimationSettings.ItemAnimationDuration = TimeSpan.Zero;
            // The loop runs for i = 1..maxX, so X values go from 1 to maxX. Point X is later
            // stored at index X - 1, the point whose XValue is X.
            for (int i = 1; i <= maxX; i++)
            {
                dataSeries1.Add(new DataPoint() { XValue = i });
                dataSeries2.Add(new DataPoint() { XValue = i });

            }


            // Seeds the ceiling that AddNewPoint compares new values against.
            maxY = maxVal;

            radChart1.DefaultView.ChartArea.AxisY.MaxValue = maxY;
            radChart1.DefaultView.ChartArea.AxisY.Step = 1000;

        }

        /// <summary>
        /// X is 1-based, matching the X values laid out by InitializeChartData. An X outside
        /// 1..maxX throws inside the try, and the empty catch drops it, leaving the chart
        /// unchanged.
        /// </summary>
        public void AddNewPoint(int X, double Y1, double Y2)
        {


            try
            {
                dataSeries1[X - 1].YValue = Y1;
                dataSeries2[X - 1].YValue = Y2;

                // Say maxY is 30 and Y1 is 40, Y2 is 10: the larger, 40, times 1.5 is 60, the
                // ceiling plus 5 is 65, and the step is max(3, floor(6.5)) = 6. The 30 floor keeps
                // small values from giving a tiny axis.
                if (Y1 > maxY || Y2 > maxY)
                {
                    maxY = Math.Max(Y1, Y2);
                    maxY = (Math.Ceiling(Math.Max(30, maxY * 1.5)) + 5);
                    radChart1.DefaultView.ChartArea.AxisY.MaxValue = maxY;
                    radChart1.DefaultView.ChartArea.AxisY.Step = Math.Max(3, Math.Floor(maxY / 10));
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Clears the points but leaves the series attached and their definitions set; the next
        /// FillChartData rebuilds both.
        /// </summary>
        internal void Reset()
        {
            isFirstTime = true;
            dataSeries1.Clear();
            dataSeries2.Clear();
        }
    }
}
