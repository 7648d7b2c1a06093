using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;

using System.ComponentModel;
using System.Globalization;
using System.IO;

using System.Windows.Ink;
using System.Windows.Threading;


namespace VIS_GUI
{
    /// <summary>
    /// Interaction logic for WindowCreateFileForDirichletDigram.xaml
    /// </summary>
    public partial class WindowCreateFileForDirichletDigram : Window
    {  
        private BackgroundWorker worker = new BackgroundWorker();


        public WindowCreateFileForDirichletDigram()
        {
            InitializeComponent();

            worker.WorkerReportsProgress = true;
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);
          

        }


        private void BtnStartFileMaking_Click(object sender, RoutedEventArgs e)
        {
            try
            {
              

                btnStartFileMaking.IsEnabled = false;
                worker.RunWorkerAsync();
               

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
            


        }

        /// <summary>
        /// Walks the simplex p0 + p1 + p2 = 1 on a 0.01 grid and writes one CSV row per mix.
        /// Each step is rounded to two places, so floating-point error does not build up and the
        /// grid's edge values, 1 included, are all reached.
        /// </summary>
        void worker_DoWork(object sender, DoWorkEventArgs e)
        {

            try
            {
                StringBuilder csvFileStr = new StringBuilder();
                csvFileStr.AppendLine("p0,p1,p2,p,q,beta,lambda,validBeta,validLambda, U0, U1, U2, weightedAvg");
                double a = 10;
                double b = 7;
                double J = 17;

                var step = 0.01;

                double l;
                double m;
                double n;
                double o;
                double p;
                double q;
                double r, s, t;
              
                // The progress value is p0 * 1000, so it reaches about 1000, the ProgressBar's
                // Maximum.
                for (double p0 = 0; p0 <= 1; p0 = Math.Round(p0 + step, 2))
                {

                    (sender as BackgroundWorker).ReportProgress((int)Math.Ceiling(p0 * 1000));
                    for (double p1 = 0; p1 <= Math.Round(1 - p0, 2); p1 = Math.Round(p1 + step, 2))
                    {

                        // p2 takes whatever is left so the three shares add up to 1.
                        var p2 = 1 - (p0 + p1);

                        l = a / J;
                        m = b / J;
                        n = (p2 * a - p0 * b) / (l * J);
                        // p and q clamp n and o into [0, 1]. The CSV keeps both the raw and the
                        // clamped values.
                        p = Math.Max(0, Math.Min(n, 1));



                        // When p2 is 0 this divides by zero, giving infinity or NaN in o. The
                        // clamp then turns infinity into 1.
                        o = (b * (p0 + p2)) / (p2 * J);
                        q = Math.Max(0, Math.Min(o, 1));

                        r = a * ((p1 * m) + (p2 * q));
                        s = l * a * ((p1 * m) + (p2 * q)) + ((1 - l) * b * (p0 + (p1 * (1 - m)) + (p2 * (1 - q))));
                        t = (p * a * ((p1 * m) + (p2 * q)) + ((1 - p) * b * (p0 + (p1 * (1 - m)) + (p2 * (1 - q)))));


                      
                            double u = p0 * r + (p1) * s + (p2) * t;

                            // The row order differs from the header labels: l and m are written
                            // under "p" and "q", n and o under "beta" and "lambda".
                            csvFileStr.AppendLine(String.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11},{12}", FrmtMyString(p0), FrmtMyString(p1), FrmtMyString(p2), FrmtMyString(l), FrmtMyString(m), FrmtMyString(n), FrmtMyString(o), FrmtMyString(p), FrmtMyString(q), FrmtMyString(r), FrmtMyString(s), FrmtMyString(t), FrmtMyString(u)));
                      
                    }

                }



                // The file goes into the working directory and is named by day of year and time,
                // so runs within the same second overwrite each other.
                var fileName = String.Format("explorePopulationDisterbutaionSpace{0}_{1}.csv", DateTime.Now.DayOfYear, DateTime.Now.ToString("HHmmss"));
                System.IO.File.WriteAllText(fileName, csvFileStr.ToString());
                e.Result = fileName;

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }

            

        }

        /// <summary>
        /// "N2" formats with the invariant culture, so the decimal separator is always a point and
        /// no comma-decimal culture breaks the CSV columns.
        /// </summary>
        private string FrmtMyString(double d)
        {
         
           
            
            return d.ToString("N2", CultureInfo.InvariantCulture);
        }

        void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                prgBarCreatingFile.Value = e.ProgressPercentage;

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
            

        }
      
        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The worker sets a result only once the file is written; a failure has already
                // shown its message.
                if (e.Result != null)
                    MessageBox.Show("Done!");
                btnStartFileMaking.IsEnabled = true;

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
            

        }

    }
}
