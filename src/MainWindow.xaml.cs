/*
 * Runs thirteen simulator instances per click that differ in only one argument, then shows each
 * one's counts and payoff sums in labels and as bar points on a chart. Button_Click reads all
 * inputs from ucSimulationParameters and builds one GameCalulator that every
 * GameSimulator3LavelModified shares. It runs each simulation inside the handler and then queues
 * one dispatcher action that writes all the results. The other three handlers open separate
 * windows, passing the current PayA, PayB and ClassicRatio to WindowClassicGame. Every handler
 * catches exceptions and shows their message in a message box.
 */
using System;
using System.Windows;
using Telerik.Windows.Controls;

namespace VIS_GUI
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Copies of the PayA and PayB values read on the latest Button_Click; both are zero until
        /// the first click.
        /// </summary>
        private double payA, payB;
        /// <summary>
        /// Seeded with the current millisecond, so the seed is one of the 1000 values from 0 to
        /// 999.
        /// </summary>
        private Random rnd = new Random(DateTime.Now.Millisecond);

        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// All thirteen runs share the same levels, classic ratio, beta and calculator and vary
        /// only the sixth constructor argument: beta, 0, then 0.1 to 0.9 in steps of 0.1, then 1,
        /// then classicRatio. Every run finishes on the calling thread before any result is shown.
        /// An exception before BeginInvoke leaves every label and chart point for this click
        /// unwritten.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // One category per table row: thirteen points are added below (categories 1 to 13).
                int countType = 13;

                // The chart is reset and initialised before any simulation runs, but the points
                // are added only later inside uiAction. If a simulation throws, the chart stays as
                // initialised here, with none of this click's points.
                ucChart.Reset();
                ucChart.InitializeChartData(ChartType.Bar,
                    true, false, 30000.0/*max*/, countType);

                // One calculator is built from the current PayA, PayB and ClassicRatio and passed
                // to all thirteen simulators, so any state it holds is shared across the runs.
                var calculator = new GameCalulator(ucSimulationParameters.PayA, ucSimulationParameters.PayB, ucSimulationParameters.ClassicRatio);
                // Run count for every simulator, and the divisor for the per-player counts shown
                // in the N2 labels.
                int tryCount = ucSimulationParameters.RepitationCount;

                payA = ucSimulationParameters.PayA;
                payB = ucSimulationParameters.PayB;

                // These values are read once and reused as the first five arguments of every
                // simulator.
                double level1 = ucSimulationParameters.PopLevel1;
                double level2 = ucSimulationParameters.PopLevel2;
                double level3 = ucSimulationParameters.PopLevel3;
                double beta = ucSimulationParameters.Beta;

                double classicRatio = ucSimulationParameters.ClassicRatio;

                // First row: beta is passed both as the fifth argument and as the varied sixth
                // argument.
                var simBeta = new GameSimulator3LavelModified(level1, level2, level3, classicRatio, beta, beta, calculator);
                simBeta.Run(tryCount);

                // Sixth argument 0.0. The runs that follow step it by 0.1, and their chart
                // category is 2 + 10 × value, so 0.5 goes to category 7.
                var simZero = new GameSimulator3LavelModified(level1, level2, level3, classicRatio, beta, 0.0, calculator);
                simZero.Run(tryCount);

                const double Dot1 = 0.1;
                var sim01 = new GameSimulator3LavelModified(level1, level2, level3, classicRatio, beta, Dot1, calculator);
                sim01.Run(tryCount);

                const double Dot2 = 0.2;
                var sim02 = new GameSimulator3LavelModified(level1, level2, level3, classicRatio, beta, Dot2, calculator);
                sim02.Run(tryCount);

                const double Dot3 = 0.3;
                var sim03 = new GameSimulator3LavelModified(level1, level2, level3, classicRatio, beta, Dot3, calculator);
                sim03.Run(tryCount);

                const double Dot4 = 0.4;
                var sim04 = new GameSimulator3LavelModified(level1, level2, level3, classicRatio, beta, Dot4, calculator);
                sim04.Run(tryCount);

                const double Dot5 = 0.5;
                var sim05 = new GameSimulator3LavelModified(level1, level2, level3, classicRatio, beta, Dot5, calculator);
                sim05.Run(tryCount);

                const double Dot6 = 0.6;
                var sim06 = new GameSimulator3LavelModified(level1, level2, level3, classicRatio, beta, Dot6, calculator);
                sim06.Run(tryCount);

                const double Dot7 = 0.7;
                var sim07 = new GameSimulator3LavelModified(level1, level2, level3, classicRatio, beta, Dot7, calculator);
                sim07.Run(tryCount);

                const double Dot8 = 0.8;
                var sim08 = new GameSimulator3LavelModified(level1, level2, level3, classicRatio, beta, Dot8, calculator);
                sim08.Run(tryCount);

                const double Dot9 = 0.9;
                var sim09 = new GameSimulator3LavelModified(level1, level2, level3, classicRatio, beta, Dot9, calculator);
                sim09.Run(tryCount);

                const double Dot1_0 = 1;
                // Sixth argument 1, the top of the 0 to 1 sweep; its results go to the Greedy
                // labels and chart category 12.
                var simGreedy = new GameSimulator3LavelModified(level1, level2, level3, classicRatio, beta, Dot1_0, calculator);
                simGreedy.Run(tryCount);

                // The last row reuses classicRatio as the sixth argument; when classicRatio equals
                // one of the fixed steps, its arguments match that row's simulator.
                var simClassic = new GameSimulator3LavelModified(level1, level2, level3, classicRatio, beta, classicRatio, calculator);
                simClassic.Run(tryCount);

                // Only simBeta's sb text reaches mainText; the other simulators' sb contents are
                // not read.
                string res = simBeta.sb.ToString();
                // All control updates are gathered in one action, so the labels and the chart are
                // written together when the dispatcher runs it.
                Action uiAction = new Action(() =>
                {
                    mainText.Text = res;

                    // N2 gives two decimals with group separators in the current culture, so
                    // 1234.5 shows as 1,234.50 in en-US. The N0 sums show no decimals, so 1234.6
                    // shows as 1,235.
                    lblNoS1_Player1Beta.Content = (simBeta.PayOff1_S1Count / tryCount).ToString("N2");
                    lblNoS2_Player2Beta.Content = (simBeta.PayOff2_S1Count / tryCount).ToString("N2");
                    lblTotalPayOff_Player1Beta.Content = simBeta.PayOff1_Sum.ToString("N0");
                    lblTotalPayOff_Player2Beta.Content = simBeta.PayOff2_Sum.ToString("N0");
                    lblTotalPayOff_SumBeta.Content = simBeta.PayOff_Sum.ToString("N0");

                    lblNoS1_Player1Zero.Content = (simZero.PayOff1_S1Count / tryCount).ToString("N2");
                    lblNoS2_Player2Zero.Content = (simZero.PayOff2_S1Count / tryCount).ToString("N2");
                    lblTotalPayOff_Player1Zero.Content = simZero.PayOff1_Sum.ToString("N0");
                    lblTotalPayOff_Player2Zero.Content = simZero.PayOff2_Sum.ToString("N0");
                    lblTotalPayOff_SumZero.Content = simZero.PayOff_Sum.ToString("N0");

                    lblNoS1_Player101.Content = (sim01.PayOff1_S1Count / tryCount).ToString("N2");
                    lblNoS2_Player201.Content = (sim01.PayOff2_S1Count / tryCount).ToString("N2");
                    lblTotalPayOff_Player101.Content = sim01.PayOff1_Sum.ToString("N0");
                    lblTotalPayOff_Player201.Content = sim01.PayOff2_Sum.ToString("N0");
                    lblTotalPayOff_Sum01.Content = sim01.PayOff_Sum.ToString("N0");

                    lblNoS1_Player102.Content = (sim02.PayOff1_S1Count / tryCount).ToString("N2");
                    lblNoS2_Player202.Content = (sim02.PayOff2_S1Count / tryCount).ToString("N2");
                    lblTotalPayOff_Player102.Content = sim02.PayOff1_Sum.ToString("N0");
                    lblTotalPayOff_Player202.Content = sim02.PayOff2_Sum.ToString("N0");
                    lblTotalPayOff_Sum02.Content = sim02.PayOff_Sum.ToString("N0");

                    lblNoS1_Player103.Content = (sim03.PayOff1_S1Count / tryCount).ToString("N2");
                    lblNoS2_Player203.Content = (sim03.PayOff2_S1Count / tryCount).ToString("N2");
                    lblTotalPayOff_Player103.Content = sim03.PayOff1_Sum.ToString("N0");
                    lblTotalPayOff_Player203.Content = sim03.PayOff2_Sum.ToString("N0");
                    lblTotalPayOff_Sum03.Content = sim03.PayOff_Sum.ToString("N0");

                    lblNoS1_Player104.Content = (sim04.PayOff1_S1Count / tryCount).ToString("N2");
                    lblNoS2_Player204.Content = (sim04.PayOff2_S1Count / tryCount).ToString("N2");
                    lblTotalPayOff_Player104.Content = sim04.PayOff1_Sum.ToString("N0");
                    lblTotalPayOff_Player204.Content = sim04.PayOff2_Sum.ToString("N0");
                    lblTotalPayOff_Sum04.Content = sim04.PayOff_Sum.ToString("N0");

                    lblNoS1_Player105.Content = (sim05.PayOff1_S1Count / tryCount).ToString("N2");
                    lblNoS2_Player205.Content = (sim05.PayOff2_S1Count / tryCount).ToString("N2");
                    lblTotalPayOff_Player105.Content = sim05.PayOff1_Sum.ToString("N0");
                    lblTotalPayOff_Player205.Content = sim05.PayOff2_Sum.ToString("N0");
                    lblTotalPayOff_Sum05.Content = sim05.PayOff_Sum.ToString("N0");

                    lblNoS1_Player106.Content = (sim06.PayOff1_S1Count / tryCount).ToString("N2");
                    lblNoS2_Player206.Content = (sim06.PayOff2_S1Count / tryCount).ToString("N2");
                    lblTotalPayOff_Player106.Content = sim06.PayOff1_Sum.ToString("N0");
                    lblTotalPayOff_Player206.Content = sim06.PayOff2_Sum.ToString("N0");
                    lblTotalPayOff_Sum06.Content = sim06.PayOff_Sum.ToString("N0");

                    lblNoS1_Player107.Content = (sim07.PayOff1_S1Count / tryCount).ToString("N2");
                    lblNoS2_Player207.Content = (sim07.PayOff2_S1Count / tryCount).ToString("N2");
                    lblTotalPayOff_Player107.Content = sim07.PayOff1_Sum.ToString("N0");
                    lblTotalPayOff_Player207.Content = sim07.PayOff2_Sum.ToString("N0");
                    lblTotalPayOff_Sum07.Content = sim07.PayOff_Sum.ToString("N0");

                    lblNoS1_Player108.Content = (sim08.PayOff1_S1Count / tryCount).ToString("N2");
                    lblNoS2_Player208.Content = (sim08.PayOff2_S1Count / tryCount).ToString("N2");
                    lblTotalPayOff_Player108.Content = sim08.PayOff1_Sum.ToString("N0");
                    lblTotalPayOff_Player208.Content = sim08.PayOff2_Sum.ToString("N0");
                    lblTotalPayOff_Sum08.Content = sim08.PayOff_Sum.ToString("N0");

                    lblNoS1_Player109.Content = (sim09.PayOff1_S1Count / tryCount).ToString("N2");
                    lblNoS2_Player209.Content = (sim09.PayOff2_S1Count / tryCount).ToString("N2");
                    lblTotalPayOff_Player109.Content = sim09.PayOff1_Sum.ToString("N0");
                    lblTotalPayOff_Player209.Content = sim09.PayOff2_Sum.ToString("N0");
                    lblTotalPayOff_Sum09.Content = sim09.PayOff_Sum.ToString("N0");

                    lblNoS1_Player1Greedy.Content = (simGreedy.PayOff1_S1Count / tryCount).ToString("N2");
                    lblNoS2_Player2Greedy.Content = (simGreedy.PayOff2_S1Count / tryCount).ToString("N2");
                    lblTotalPayOff_Player1Greedy.Content = simGreedy.PayOff1_Sum.ToString("N0");
                    lblTotalPayOff_Player2Greedy.Content = simGreedy.PayOff2_Sum.ToString("N0");
                    lblTotalPayOff_SumGreedy.Content = simGreedy.PayOff_Sum.ToString("N0");

                    lblNoS1_Player1Classic.Content = (simClassic.PayOff1_S1Count / tryCount).ToString("N2");
                    lblNoS2_Player2Classic.Content = (simClassic.PayOff2_S1Count / tryCount).ToString("N2");
                    lblTotalPayOff_Player1Classic.Content = simClassic.PayOff1_Sum.ToString("N0");
                    lblTotalPayOff_Player2Classic.Content = simClassic.PayOff2_Sum.ToString("N0");
                    lblTotalPayOff_SumClassic.Content = simClassic.PayOff_Sum.ToString("N0");

                    // Category numbers follow the row order above, from 1 for beta to 13 for
                    // classic, which matches the countType of 13 given to InitializeChartData.
                    ucChart.AddNewPoint(1, simBeta.PayOff1_Sum, simBeta.PayOff2_Sum);
                    ucChart.AddNewPoint(2, simZero.PayOff1_Sum, simZero.PayOff2_Sum);
                    ucChart.AddNewPoint(3, sim01.PayOff1_Sum, sim01.PayOff2_Sum);
                    ucChart.AddNewPoint(4, sim02.PayOff1_Sum, sim02.PayOff2_Sum);
                    ucChart.AddNewPoint(5, sim03.PayOff1_Sum, sim03.PayOff2_Sum);
                    ucChart.AddNewPoint(6, sim04.PayOff1_Sum, sim04.PayOff2_Sum);
                    ucChart.AddNewPoint(7, sim05.PayOff1_Sum, sim05.PayOff2_Sum);
                    ucChart.AddNewPoint(8, sim06.PayOff1_Sum, sim06.PayOff2_Sum);
                    ucChart.AddNewPoint(9, sim07.PayOff1_Sum, sim07.PayOff2_Sum);
                    ucChart.AddNewPoint(10, sim08.PayOff1_Sum, sim08.PayOff2_Sum);
                    ucChart.AddNewPoint(11, sim09.PayOff1_Sum, sim09.PayOff2_Sum);
                    ucChart.AddNewPoint(12, simGreedy.PayOff1_Sum, simGreedy.PayOff2_Sum);
                    ucChart.AddNewPoint(13, simClassic.PayOff1_Sum, simClassic.PayOff2_Sum);
                });
                // BeginInvoke only queues uiAction and returns at once, so the message box below
                // may show before the controls are updated. Exceptions thrown inside uiAction are
                // not caught by this try block.
                mainText.Dispatcher.BeginInvoke(uiAction);
                MessageBox.Show("Finished!!!!");
            }
            catch (Exception ex)
            {
                // Only the message is shown; the handler then returns normally.
                MessageBox.Show(ex.Message);
            }
        }

        private void BtnCreateFileForDirichletDigram_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Show opens the window modelessly, so the main window stays usable and each click
                // opens another instance.
                new WindowCreateFileForDirichletDigram().Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void BtnHexagonSimulation_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same modeless pattern: each click creates a new WindowHexagonSimulation.
                new WindowHexagonSimulation().Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void BtnClassicGame_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The window gets the PayA, PayB and ClassicRatio values current at click time;
                // later edits in ucSimulationParameters do not reach a window that is already
                // open.
                new WindowClassicGame(ucSimulationParameters.PayA,
                    ucSimulationParameters.PayB,
                    ucSimulationParameters.ClassicRatio).Show();
            }
            catch (Exception ex)
            {
                // Errors from constructing or showing WindowClassicGame end up here.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
