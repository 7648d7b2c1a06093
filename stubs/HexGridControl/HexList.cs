// Stand-in for the HexGridControl library's HexList, which no package source here serves.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace HexGridControl
{
    /// <summary>
    /// A ListBox that lays its items out in RowCount rows of ColumnCount cells.
    /// </summary>
    public class HexList : ListBox
    {
        public static readonly DependencyProperty RowCountProperty =
            DependencyProperty.Register(nameof(RowCount), typeof(int), typeof(HexList), new PropertyMetadata(10));

        public static readonly DependencyProperty ColumnCountProperty =
            DependencyProperty.Register(nameof(ColumnCount), typeof(int), typeof(HexList), new PropertyMetadata(10));

        public HexList()
        {
            var panel = new FrameworkElementFactory(typeof(UniformGrid));
            panel.SetBinding(UniformGrid.RowsProperty, new Binding(nameof(RowCount)) { Source = this });
            panel.SetBinding(UniformGrid.ColumnsProperty, new Binding(nameof(ColumnCount)) { Source = this });
            this.ItemsPanel = new ItemsPanelTemplate(panel);
        }

        public int RowCount
        {
            get { return (int)GetValue(RowCountProperty); }
            set { SetValue(RowCountProperty, value); }
        }

        public int ColumnCount
        {
            get { return (int)GetValue(ColumnCountProperty); }
            set { SetValue(ColumnCountProperty, value); }
        }
    }
}
