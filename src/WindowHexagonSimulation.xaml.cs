/*
 * Fills a hexagon board with one IntPoint per cell, and on each button click appends a new sample
 * from a Weibull distribution to a text box.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using HexGridHelpers;


using HexGridControl;
using System.Windows.Media.Effects;
using Accord.Statistics.Distributions.Univariate;

namespace VIS_GUI
{
    /// <summary>
    /// Interaction logic for WindowHexagonSimulation.xaml
    /// </summary>
    public partial class WindowHexagonSimulation : Window
    {

        WeibullDistribution weibullDistribution = new WeibullDistribution(5,1);

       


      
        public WindowHexagonSimulation()
        {
            InitializeComponent();

            // Rows are the outer loop, so cells come row by row, with X as the column: for 2 rows
            // and 3 columns, (0,0), (1,0), (2,0), (0,1), and so on.
            this.Board.ItemsSource = Enumerable.Range(0, this.Board.RowCount).SelectMany(r => Enumerable.Range(0, this.Board.ColumnCount).Select(c => new IntPoint(c, r))).ToList();

        }

        private void BtnTest_Click(object sender, RoutedEventArgs e)
        {
            txtTest.Text += "\n" + weibullDistribution.Generate();
        }
    }
}
