// Stand-in for the parts of Telerik's RadChart that it is set up through, which no package source
// here serves.
using System;
using System.Collections.ObjectModel;
using System.Windows;
using Telerik.Windows.Charting;

namespace Telerik.Windows.Controls.Charting
{
    public class ChartDefaultView
    {
        internal ChartDefaultView(Action changed)
        {
            this.ChartArea = new ChartArea(changed);
        }

        public ChartArea ChartArea { get; }

        public ChartLegend ChartLegend { get; } = new ChartLegend();
    }

    /// <summary>
    /// Calls back the chart when a series is added, its points change or the axis changes.
    /// </summary>
    public class ChartArea
    {
        internal ChartArea(Action changed)
        {
            this.AxisY = new AxisY(changed);
            this.DataSeries.CollectionChanged += (sender, e) =>
            {
                if (e.NewItems != null)
                {
                    foreach (DataSeries series in e.NewItems)
                    {
                        series.Changed -= changed;
                        series.Changed += changed;
                    }
                }
                changed();
            };
        }

        public ObservableCollection<DataSeries> DataSeries { get; } = new ObservableCollection<DataSeries>();

        public AxisY AxisY { get; }

        public LabelFormatBehavior LabelFormatBehavior { get; set; }
    }

    public class AxisY
    {
        private readonly Action changed;
        private double maxValue;

        internal AxisY(Action changed)
        {
            this.changed = changed;
        }

        /// <summary>
        /// The value drawn as the chart's full height.
        /// </summary>
        public double MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; changed(); }
        }

        /// <summary>
        /// Step and AutoRange are only stored, and nothing else in the stub reads them. The stub
        /// draws no axis ticks and scales bars to MaxValue even when AutoRange is true, whereas
        /// Telerik's axis uses Step to space its ticks and works out its own range under AutoRange.
        /// </summary>
        public double Step { get; set; }

        public bool AutoRange { get; set; }
    }

    public class ChartLegend
    {
        public Visibility Visibility { get; set; }
    }

    public enum LabelFormatBehavior
    {
        HumanReadable
    }

    public abstract class SeriesDefinition
    {
        public bool ShowItemLabels { get; set; }
    }

    public class BarSeriesDefinition : SeriesDefinition
    {
    }

    public class LineSeriesDefinition : SeriesDefinition
    {
        public bool ShowPointMarks { get; set; }
    }

    public class PieSeriesDefinition : SeriesDefinition
    {
    }

    public class DoughnutSeriesDefinition : SeriesDefinition
    {
    }

    public class ScatterSeriesDefinition : SeriesDefinition
    {
    }
}
