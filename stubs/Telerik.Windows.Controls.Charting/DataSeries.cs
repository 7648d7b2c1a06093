// Stand-in for Telerik's chart data, which no package source here serves.
using System;
using System.Collections.ObjectModel;
using Telerik.Windows.Controls.Charting;

namespace Telerik.Windows.Charting
{
    /// <summary>
    /// The points of one series; Changed is raised when a point is added, the series is cleared or
    /// a point's YValue is set.
    /// </summary>
    public class DataSeries : Collection<DataPoint>
    {
        internal event Action Changed;

        public SeriesDefinition Definition { get; set; }

        protected override void InsertItem(int index, DataPoint item)
        {
            item.Changed += OnChanged;
            base.InsertItem(index, item);
            OnChanged();
        }

        protected override void ClearItems()
        {
            foreach (DataPoint point in this)
                point.Changed -= OnChanged;
            base.ClearItems();
            OnChanged();
        }

        private void OnChanged()
        {
            Changed?.Invoke();
        }
    }

    public class DataPoint
    {
        private double yValue;

        internal event Action Changed;

        public double XValue { get; set; }

        public double YValue
        {
            get { return yValue; }
            set { yValue = value; Changed?.Invoke(); }
        }
    }
}
