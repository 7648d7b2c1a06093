/*
 * Backs a WPF parameter panel whose text boxes are parsed into public properties for setting up a
 * simulation. The payoff handler re-reads both payoffs and then calls the share handler. That
 * handler fills in the third population share and recomputes Beta and ClassicRatio, so those two
 * stay current only through this call chain.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace VIS_GUI
{
    /// <summary>
    /// Interaction logic for UserControlHostParameters.xaml
    /// </summary>
    public partial class UserControlHostParameters : UserControl
    {
        public int RepitationCount { get; set; }

        public int PopLevel1 { get; set; }
        public int PopLevel2 { get; set; }
        public int PopLevel3 { get; set; }
        public double PayA { get; set; }
        public double PayB { get; set; }
        public double Beta { get; private set; }
        public double ClassicRatio { get; private set; } // = PayA / (PayA + PayB)

        /// <summary>
        /// Payoffs are loaded first because Beta and ClassicRatio divide by PayA + PayB.
        /// </summary>
        public UserControlHostParameters()
        {
            InitializeComponent();
            TxtPayoffA_TextChanged(null, null);
            TxtPropagateWeight1_TextChanged(null, null);
        }

        private void TxtPropagateWeight1_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Returns early while any share box is still null, as when the handler runs before
                // the control's fields are assigned.
                if (txtLevelPerc1 == null || txtLevelPerc2 == null || txtLevelPerc3 == null) return;
                // Unparseable text throws into the empty catch, leaving every property and label
                // unchanged.
                int weight1 = int.Parse(txtLevelPerc1.Text);
                int weight2 = int.Parse(txtLevelPerc2.Text);
                // Each share must be non-negative and their sum at most 100; the third share is
                // derived so all three add to 100.
                if (weight1 < 0 || weight2 < 0 || weight1 + weight2 > 100)
                {
                    MessageBox.Show("must be >=0 and <=100");
                    return;
                }
                this.PopLevel1 = weight1;
                this.PopLevel2 = weight2;
                this.PopLevel3 = 100 - (PopLevel1 + PopLevel2);
                txtLevelPerc3.Text = this.PopLevel3.ToString();

                // Calculate the Beta
                this.Beta = this.PayB / (this.PayA + this.PayB) * ((double)(PopLevel1 + PopLevel3) / PopLevel3);
                this.lblBeta.Content = this.Beta.ToString("N2");

                // Example with PayA=3, PayB=2 and shares 20/30/50: Beta = 0.4 × 70/50 = 0.56,
                // shown yellow. With PopLevel3 at 0 the double division gives infinity, shown red.
                // Shares 0/100/0 give NaN, which fails the > 1 test.
                if (this.Beta > 1)
                    this.lblBeta.Foreground = Brushes.Red;
                else
                    this.lblBeta.Foreground = Brushes.Yellow;

                // PayA's share of the two payoffs, e.g. 3/(3+2) = 0.6.
                this.ClassicRatio = this.PayA / (this.PayA + this.PayB);
                this.lblClassic.Content = "ClassicRatio=" + this.ClassicRatio.ToString("N2");

            }
            catch (Exception)
            {

            }
        }

        private void TxtPayoffA_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Both payoffs go through int.Parse, so fractional text is rejected. If A fails, B
                // and the recompute are skipped.
                if (this.txtPayoffA != null)
                    PayA = int.Parse(txtPayoffA.Text);

                if (this.txtPayoffB != null)
                    PayB = int.Parse(txtPayoffB.Text);

                this.TxtPropagateWeight1_TextChanged(null, null);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }
        }



        private void TxtBoxRecptorsCount_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (this.txtBoxRecptorsCount == null) return;
                // Invalid text reports the exception and keeps the previous RepitationCount.
                RepitationCount = int.Parse(txtBoxRecptorsCount.Text);

            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }
        }


        private void BtnFoolishWorld_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Setting the texts fires TextChanged, which updates the third share and Beta;
                // level 2 is cleared before level 1 is set, so no step's sum goes above 100.
                this.txtLevelPerc2.Text = "0";
                this.txtLevelPerc1.Text = "90";
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }
        }

        /// <summary>
        /// Gives shares 10/0/90; with PayA=3, PayB=2 Beta is 0.4 × 100/90 ≈ 0.44. The foolish
        /// preset's 90/0/10 instead gives 4, shown red.
        /// </summary>
        private void BtnSmartWorld_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.txtLevelPerc2.Text = "0";
                this.txtLevelPerc1.Text = "10";
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }
        }
    }
}
