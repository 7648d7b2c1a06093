// Stand-in for Telerik's RadChart, which no package source here serves. It draws each series'
// points as bars; the legend, the animation setting, labels and the kind of series definition are
// held, not drawn.
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows.Controls.Charting;

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// Draws the series of DefaultView.ChartArea side by side at each point's index, each bar as
    /// high as its YValue against AxisY.MaxValue, and draws again whenever they change.
    /// </summary>
    public class RadChart : Control
    {
        private static readonly Brush[] SeriesBrushes = { Brushes.SteelBlue, Brushes.IndianRed, Brushes.SeaGreen };

        public RadChart()
        {
            this.DefaultView = new ChartDefaultView(this.InvalidateVisual);
        }

        public ChartDefaultView DefaultView { get; }

        public AnimationSettings AnimationSettings { get; } = new AnimationSettings();

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            var seriesList = this.DefaultView.ChartArea.DataSeries;
            double maxValue = this.DefaultView.ChartArea.AxisY.MaxValue;
            int pointCount = seriesList.Select(s => s.Count).DefaultIfEmpty(0).Max();
            if (pointCount == 0 || maxValue <= 0)
                return;

            double barWidth = this.ActualWidth / pointCount / seriesList.Count;
            for (int s = 0; s < seriesList.Count; s++)
            {
                for (int i = 0; i < seriesList[s].Count; i++)
                {
                    double height = this.ActualHeight * Math.Max(0, Math.Min(1, seriesList[s][i].YValue / maxValue));
                    drawingContext.DrawRectangle(SeriesBrushes[s % SeriesBrushes.Length], null,
                        new Rect((i * seriesList.Count + s) * barWidth, this.ActualHeight - height, barWidth, height));
                }
            }
        }
    }
}

namespace Telerik.Windows
{
    /// <summary>
    /// Held only: the stand-in draws without animation.
    /// </summary>
    public class AnimationSettings
    {
        public TimeSpan ItemAnimationDuration { get; set; }
    }
}
