/*
 * Simulates 10000 rounds of a two-player game in which each player's strategy, S1 or S2, is drawn
 * at random every round from the ClassicRatio probability held by gCalc. Each round's pair of
 * strategies goes to gCalc.CalculatePayOffs, and the payoffs are summed per player. The totals and
 * the S1 counts are shown in a message box when the button is clicked.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace VIS_GUI
{
    /// <summary>
    /// Interaction logic for WindowClassicGame.xaml
    /// </summary>
    public partial class WindowClassicGame : Window
    {
        /// <summary>
        /// The seed is the current millisecond, 0 to 999, so two windows seeded in the same
        /// millisecond value draw the same sequence.
        /// </summary>
        Random rnd = new Random(DateTime.Now.Millisecond);

        GameCalulator gCalc;


        public WindowClassicGame(double a,double b,double classicRatio)
        {
            InitializeComponent();

            gCalc = new GameCalulator(a, b, classicRatio);
        }       


        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try                      
            {
                


                // Every click runs a fresh batch; sums and counts start from zero each time.
                int N = 10000;

                string strt1 = "";
                string strt2 = "";
                double payOff1Sum = 0;
                double payOff2Sum = 0;
                double player1S1Count = 0;
                double player1S2Count = 0;
                double player2S2Count = 0;
                double player2S1Count = 0;


                for (int i = 1; i <= N; i++)
                {
                    // Player 1 picks S1 with probability ClassicRatio.
                    if (rnd.NextDouble() < gCalc.ClassicRatio)
                    {
                        strt1 = "S1";
                        player1S1Count++;
                    }
                    else
                    {
                        strt1 = "S2";
                        player1S2Count++;
                    }
                    // Player 2 maps the same draw the other way: S2 with probability ClassicRatio.
                    // With a ratio of 0.7, player 1 picks S1 about 7000 times and player 2 about
                    // 3000 times.
                    if (rnd.NextDouble() < gCalc.ClassicRatio)
                    {
                        strt2 = "S2";
                        player2S2Count++;
                    }


                    else
                    {
                        strt2 = "S1";
                        player2S1Count++;
                    }
                    double payOff1 = 0;
                    double payOff2 = 0;
                    gCalc.CalculatePayOffs(strt1, out payOff1, strt2, out payOff2);

                    payOff1Sum += payOff1;
                    payOff2Sum += payOff2;

                }

                // The output shows each player's total payoff and how often that player chose S1.
                MessageBox.Show(string.Format("{0} , {1} | {2} , {3}", payOff1Sum,player1S1Count,payOff2Sum,player2S1Count));
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
            
        }

    }
}
